/*
 * On load, fills the designer-built Sales table from the Northwind database, then signals the data
 * cube so its grid shows the rows.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using GarteTo.Examples.Olap.Controls;

namespace GarteTo.Examples.Olap.Expressions {
	public partial class ExpressionsControl : UserControl {

		public ExpressionsControl() {
			InitializeComponent();
		}

		#region OnLoad

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// The designer code sets no connection string, so it must be assigned before Fill
			// runs.
			salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();

			salesAdapter.Fill(dataSet, "Sales");

			salesDataCube.RaiseDataCubeChanged();
		}

		#endregion

		private void dataCubeGrid1_Load(object sender, EventArgs e) {

		}
	}
}
