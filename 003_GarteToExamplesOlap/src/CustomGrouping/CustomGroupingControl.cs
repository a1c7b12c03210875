/*
 * Loads sales rows into a DataSet table and passes them through two chained BindingSources to a
 * DataCube, which a grid filling the control displays. On load, it sets the connection string,
 * fills the "Sales" table through the adapter, groups country values into regions on a Y-dimension
 * field, and then signals the cube that its data changed. The cube layout and the query text come
 * from resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GarteTo.Examples.Olap.Controls;
using GarteTo.Framework;
using GarteTo.Olap;
using Jet.OleDb;

namespace GarteTo.Examples.Olap.CustomGrouping
{
	public class CustomGroupingControl : System.Windows.Forms.UserControl
	{
		private GarteTo.Olap.DataCube salesDataCube;
		private Jet.OleDb.OleDbConnection salesConnection;
		private DataCubeGrid dataCubeGrid1;
		private Jet.OleDb.OleDbDataAdapter salesAdapter;
		private Jet.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.DataSet northWindDataSet;
		private System.Data.DataTable salesDataTable;
		private System.Data.DataColumn categoryNameSalesDataColumn;
		private System.Data.DataColumn productNameSalesDataColumn;
		private System.Data.DataColumn companyNameSalesdataColumn;
		private System.Data.DataColumn citySalesDataColumn;
		private System.Data.DataColumn countrySalesDataColumn;
		private System.Data.DataColumn quantitySalesDataColumn;
		private System.Data.DataColumn unitPriceSalesDataColumn;
		private System.Windows.Forms.BindingSource salesBindingSource;
		private System.Windows.Forms.BindingSource bindingSource1;
		private IContainer components;

		public CustomGroupingControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposing the components container also releases the two binding sources, since both
		/// were created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls in designer style, with BeginInit/EndInit wrapped around the setup
		/// of the table, data set and binding sources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(CustomGroupingControl));
			GarteTo.Olap.StyleSheet styleSheet1 = new GarteTo.Olap.StyleSheet();
			GarteTo.Olap.CellStyle cellStyle1 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellBorder cellBorder1 = new GarteTo.Olap.CellBorder();
			GarteTo.Olap.CellStyle cellStyle2 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellBorder cellBorder2 = new GarteTo.Olap.CellBorder();
			GarteTo.Olap.CellStyle cellStyle3 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle4 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle5 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle6 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle7 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle8 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle9 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle10 = new GarteTo.Olap.CellStyle();
			this.salesDataCube = new GarteTo.Olap.DataCube();
			this.salesDataTable = new System.Data.DataTable();
			this.categoryNameSalesDataColumn = new System.Data.DataColumn();
			this.productNameSalesDataColumn = new System.Data.DataColumn();
			this.companyNameSalesdataColumn = new System.Data.DataColumn();
			this.citySalesDataColumn = new System.Data.DataColumn();
			this.countrySalesDataColumn = new System.Data.DataColumn();
			this.quantitySalesDataColumn = new System.Data.DataColumn();
			this.unitPriceSalesDataColumn = new System.Data.DataColumn();
			this.salesConnection = new Jet.OleDb.OleDbConnection();
			this.dataCubeGrid1 = new DataCubeGrid();
			this.salesAdapter = new Jet.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand1 = new Jet.OleDb.OleDbCommand();
			this.northWindDataSet = new System.Data.DataSet();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// salesDataCube
			// 
			this.salesDataCube.Caption = "Sales";
			this.salesDataCube.DataSource = this.salesBindingSource;
			this.salesDataCube.Layout = resources.GetString("salesDataCube.Layout");
			this.salesDataCube.StringRegKey = "REGISTRATION_KEY_PLACEHOLDER";
			cellStyle1.BackColor = global::System.Drawing.Color.RoyalBlue;
			styleSheet1.ActiveCellStyle = cellStyle1;
			cellBorder1.HorizontalLineColor = global::System.Drawing.Color.DarkGray;
			cellBorder1.VerticalLineColor = global::System.Drawing.Color.DarkGray;
			styleSheet1.DimensionBorder = cellBorder1;
			cellStyle2.BackColor = global::System.Drawing.Color.AliceBlue;
			cellStyle2.Font = new global::System.Drawing.Font("Arial", 10F);
			styleSheet1.EvenRowFactStyle = cellStyle2;
			cellBorder2.HorizontalLineColor = global::System.Drawing.Color.Gainsboro;
			cellBorder2.VerticalLineColor = global::System.Drawing.Color.Gainsboro;
			styleSheet1.FactBorder = cellBorder2;
			cellStyle3.BackColor = global::System.Drawing.Color.LightSlateGray;
			cellStyle3.Font = new global::System.Drawing.Font("Arial", 10F);
			cellStyle3.Gradient = GarteTo.Olap.Gradient.Horizontal;
			cellStyle3.GradientBackColor = global::System.Drawing.Color.LightSteelBlue;
			styleSheet1.FieldCaptionStyle = cellStyle3;
			cellStyle4.BackColor = global::System.Drawing.Color.LightBlue;
			cellStyle4.Font = new global::System.Drawing.Font("Arial", 10F);
			styleSheet1.GroupTotalStyle = cellStyle4;
			cellStyle5.BackColor = global::System.Drawing.Color.SteelBlue;
			cellStyle5.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
			styleSheet1.MainTotalStyle = cellStyle5;
			styleSheet1.Name = "Gradient 1";
			styleSheet1.OddRowFactStyle = cellStyle6;
			cellStyle7.BackColor = global::System.Drawing.Color.SteelBlue;
			cellStyle7.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
			cellStyle7.ForeColor = global::System.Drawing.Color.White;
			styleSheet1.TableCaptionStyle = cellStyle7;
			cellStyle8.BackColor = global::System.Drawing.Color.LightSteelBlue;
			cellStyle8.Font = new global::System.Drawing.Font("Arial", 10F);
			styleSheet1.TotalStyle = cellStyle8;
			cellStyle9.BackColor = global::System.Drawing.Color.SteelBlue;
			cellStyle9.Font = new global::System.Drawing.Font("Arial", 10F);
			cellStyle9.Gradient = GarteTo.Olap.Gradient.Horizontal;
			cellStyle9.GradientBackColor = global::System.Drawing.Color.LightSkyBlue;
			styleSheet1.XDimensionStyle = cellStyle9;
			cellStyle10.BackColor = global::System.Drawing.Color.SteelBlue;
			cellStyle10.Font = new global::System.Drawing.Font("Arial", 10F);
			cellStyle10.Gradient = GarteTo.Olap.Gradient.Horizontal;
			cellStyle10.GradientBackColor = global::System.Drawing.Color.LightSkyBlue;
			styleSheet1.YDimensionStyle = cellStyle10;
			this.salesDataCube.StyleSheet = styleSheet1;
			// 
			// salesDataTable
			// 
			this.salesDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.categoryNameSalesDataColumn,
            this.productNameSalesDataColumn,
            this.companyNameSalesdataColumn,
            this.citySalesDataColumn,
            this.countrySalesDataColumn,
            this.quantitySalesDataColumn,
            this.unitPriceSalesDataColumn});
			this.salesDataTable.TableName = "Sales";
			// 
			// categoryNameSalesDataColumn
			// 
			this.categoryNameSalesDataColumn.ColumnName = "CategoryName";
			// 
			// productNameSalesDataColumn
			// 
			this.productNameSalesDataColumn.ColumnName = "ProductName";
			// 
			// companyNameSalesdataColumn
			// 
			this.companyNameSalesdataColumn.ColumnName = "CompanyName";
			// 
			// citySalesDataColumn
			// 
			this.citySalesDataColumn.ColumnName = "City";
			// 
			// countrySalesDataColumn
			// 
			this.countrySalesDataColumn.ColumnName = "Country";
			// 
			// quantitySalesDataColumn
			// 
			this.quantitySalesDataColumn.ColumnName = "Quantity";
			this.quantitySalesDataColumn.DataType = typeof(double);
			// 
			// unitPriceSalesDataColumn
			// 
			this.unitPriceSalesDataColumn.ColumnName = "UnitPrice";
			this.unitPriceSalesDataColumn.DataType = typeof(double);
			// 
			// dataCubeGrid1
			// 
			this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataCubeGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataCubeGrid1.Name = "dataCubeGrid1";
			this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
			this.dataCubeGrid1.Size = new System.Drawing.Size(408, 368);
			this.dataCubeGrid1.Source = this.salesDataCube;
			this.dataCubeGrid1.TabIndex = 8;
			// 
			// salesAdapter
			// 
			this.salesAdapter.SelectCommand = this.oleDbSelectCommand1;
			this.salesAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Order Details", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName"),
                        new System.Data.Common.DataColumnMapping("ProductName", "ProductName"),
                        new System.Data.Common.DataColumnMapping("CompanyName", "CompanyName"),
                        new System.Data.Common.DataColumnMapping("City", "City"),
                        new System.Data.Common.DataColumnMapping("Country", "Country"),
                        new System.Data.Common.DataColumnMapping("Quantity", "Quantity"),
                        new System.Data.Common.DataColumnMapping("UnitPrice", "UnitPrice"),
                        new System.Data.Common.DataColumnMapping("CategoryID", "CategoryID"),
                        new System.Data.Common.DataColumnMapping("OrderID", "OrderID"),
                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                        new System.Data.Common.DataColumnMapping("Expr1", "Expr1"),
                        new System.Data.Common.DataColumnMapping("SupplierID", "SupplierID")})});
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = resources.GetString("oleDbSelectCommand1.CommandText");
			this.oleDbSelectCommand1.Connection = this.salesConnection;
			// 
			// northWindDataSet
			// 
			this.northWindDataSet.DataSetName = "NewDataSet";
			this.northWindDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.northWindDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.salesDataTable});
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = this.northWindDataSet;
			this.bindingSource1.Position = 0;
			// 
			// salesBindingSource
			// 
			this.salesBindingSource.DataMember = "Sales";
			this.salesBindingSource.DataSource = this.bindingSource1;
			// 
			// CustomGroupingControl
			// 
			this.Controls.Add(this.dataCubeGrid1);
			this.Name = "CustomGroupingControl";
			this.Size = new System.Drawing.Size(408, 368);
			((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Assigns each listed country value to a region group on the "Part of world" field, so
		/// rows for "Japan" total under "Asia".
		/// </summary>
		private void SetGroups()
		{
			GarteTo.Olap.Field field = salesDataCube.YDimensions["Part of world"];
			field.Groups.Add("Brazil", "America");
			field.Groups.Add("Canada", "America");
			field.Groups.Add("USA", "America");
			field.Groups.Add("Japan", "Asia");
			field.Groups.Add("Singapore", "Asia");
			field.Groups.Add("Denmark", "Europe");
			field.Groups.Add("Finland", "Europe");
			field.Groups.Add("Germany", "Europe");
			field.Groups.Add("Italy", "Europe");
			field.Groups.Add("Netherlands", "Europe");
			field.Groups.Add("Norway", "Europe");
			field.Groups.Add("Spain", "Europe");
			field.Groups.Add("Sweden", "Europe");
			field.Groups.Add("Sweden ", "Europe");
			field.Groups.Add("France", "Europe");
			field.Groups.Add("UK", "Europe");
		}

		/// <summary>
		/// The connection string has to be set before Fill opens the connection. The groups are
		/// added only after the data is loaded, and the cube is notified last so it picks up both.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
			salesAdapter.Fill(northWindDataSet, "Sales");
			SetGroups();
			salesDataCube.RaiseDataCubeChanged();
		}
	}
}
