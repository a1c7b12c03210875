/*
 * Loads sales rows from the database into a DataTable that reaches the cube through two chained
 * binding sources, then paints chosen grid cells in the grid's DrawGridItem handler. Percentage
 * fact cells get their figure plus a pie, and total dimension cells get their caption plus an
 * icon. Every other cell is left to the grid's own painting because Handled stays false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Jet.OleDb;
using System.Drawing;
using System.Windows.Forms;
using GarteTo.Olap;
using GarteTo.Examples.Olap.Controls;
using System.Globalization;

namespace GarteTo.Examples.Olap.CustomCellDrawing
{
	/// <summary>
	/// Draws some cells itself: a pie of the share in fact cells that show a percentage, and an
	/// icon in the dimension cells of totals.
	/// </summary>
	public class CustomCellDrawingControl : System.Windows.Forms.UserControl
	{
		private DataTable sales;
		private DataCube salesDataCube;
		private DataSet dataSet;
		private OleDbDataAdapter salesAdapter;
		private DataColumn categoryNameColumn;
		private DataColumn countryColumn;
		private DataColumn quantityColumn;
		private OleDbCommand selectCommand;
		private DataCubeGrid dataCubeGrid1;
		private OleDbConnection salesConnection;
		private BindingSource salesBindingSource;
		private BindingSource bindingSource1;
		private IContainer components;

		public CustomCellDrawingControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (CustomCellDrawingControl));
			this.salesDataCube = new DataCube();
			this.salesBindingSource = new BindingSource(this.components);
			this.bindingSource1 = new BindingSource(this.components);
			this.dataSet = new DataSet();
			this.sales = new DataTable();
			this.categoryNameColumn = new DataColumn();
			this.countryColumn = new DataColumn();
			this.quantityColumn = new DataColumn();
			this.salesAdapter = new OleDbDataAdapter();
			this.selectCommand = new OleDbCommand();
			this.salesConnection = new OleDbConnection();
			this.dataCubeGrid1 = new DataCubeGrid();
			((System.ComponentModel.ISupportInitialize) (this.salesBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.sales)).BeginInit();
			this.SuspendLayout();
			// 
			// salesDataCube
			// 
			this.salesDataCube.Caption = "Sales";
			this.salesDataCube.DataSource = this.salesBindingSource;
			this.salesDataCube.Layout = resources.GetString("salesDataCube.Layout");
			this.salesDataCube.StyleSheet = StyleSheet.GetStyles()[0];
			// 
			// salesBindingSource
			// 
			this.salesBindingSource.DataMember = "Sales";
			this.salesBindingSource.DataSource = this.bindingSource1;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = this.dataSet;
			this.bindingSource1.Position = 0;
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new CultureInfo("en-US");
			this.dataSet.Tables.AddRange(new DataTable[] {this.sales});
			// 
			// sales
			// 
			this.sales.Columns.AddRange(new DataColumn[] {
															 this.categoryNameColumn,
															 this.countryColumn,
															 this.quantityColumn});
			this.sales.TableName = "Sales";
			// 
			// categoryNameColumn
			// 
			this.categoryNameColumn.ColumnName = "CategoryName";
			// 
			// countryColumn
			// 
			this.countryColumn.ColumnName = "Country";
			// 
			// quantityColumn
			// 
			this.quantityColumn.ColumnName = "Quantity";
			this.quantityColumn.DataType = typeof (double);
			// 
			// salesAdapter
			// 
			this.salesAdapter.SelectCommand = this.selectCommand;
			// 
			// selectCommand
			// 
			this.selectCommand.CommandText = resources.GetString("selectCommand.CommandText");
			this.selectCommand.Connection = this.salesConnection;
			// 
			// dataCubeGrid1
			// 
			this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataCubeGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataCubeGrid1.Name = "dataCubeGrid1";
			this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
			this.dataCubeGrid1.Size = new System.Drawing.Size(500, 300);
			this.dataCubeGrid1.Source = this.salesDataCube;
			this.dataCubeGrid1.TabIndex = 0;
			this.dataCubeGrid1.DrawGridItem += new GarteTo.Olap.DrawGridItemEventHandler(this.dataCubeGrid1_DrawGridItem);
			// 
			// CustomCellDrawingControl
			// 
			this.Controls.Add(this.dataCubeGrid1);
			this.Name = "CustomCellDrawingControl";
			this.Size = new System.Drawing.Size(500, 300);
			((System.ComponentModel.ISupportInitialize) (this.salesBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.sales)).EndInit();
			this.ResumeLayout(false);

		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The connection string is set at load, before Fill, which writes into the Sales table
			// that salesBindingSource names as its DataMember.
			salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
			salesAdapter.Fill(dataSet, "Sales");
			salesDataCube.RaiseDataCubeChanged();
		}

		/// <summary>
		/// Paints the cell's background and text, and marks it done so the grid does not paint it
		/// over.
		/// </summary>
		private static void DrawCell(DrawGridItemEventArgs e, Rectangle textBounds, StringAlignment alignment)
		{
			using (Brush back = new SolidBrush(e.CellStyle.BackColor.IsEmpty ? Color.White : e.CellStyle.BackColor))
				e.Graphics.FillRectangle(back, e.Bounds);
			using (Brush fore = new SolidBrush(e.CellStyle.ForeColor.IsEmpty ? Color.Black : e.CellStyle.ForeColor))
			using (StringFormat format = new StringFormat { Alignment = alignment, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
				e.Graphics.DrawString(e.CellInfo.Text, e.CellStyle.Font, fore, textBounds, format);
			// Width - 1 and Height - 1 keep the border's right and bottom lines inside the cell.
			e.Graphics.DrawRectangle(Pens.Gainsboro, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
			e.Handled = true;
		}

		private void dataCubeGrid1_DrawGridItem(object sender, DrawGridItemEventArgs e)
		{
			// The mark is a 16-pixel square at the left, centred vertically: for a 24-pixel-high
			// cell its top is Y + 4. The text starts 20 pixels in and stops 3 pixels short of the
			// right edge.
			Rectangle mark = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16);
			Rectangle text = new Rectangle(e.Bounds.X + 20, e.Bounds.Y, e.Bounds.Width - 23, e.Bounds.Height);
			if (e.CellInfo.CellType == CellType.Fact && e.CellInfo.Field.ShowAsPercent)
			{
				// The share of the grand total, as a pie beside the figure.
				object share = salesDataCube.GetValueByCell(e.CellInfo);
				// Without a value the handler returns before DrawCell, so Handled stays false and
				// the grid paints the cell.
				if (share == null)
					return;
				DrawCell(e, text, StringAlignment.Far);
				e.Graphics.FillEllipse(Brushes.White, mark);
				// A percentage of 0 to 100 times 3.6 gives 0 to 360 degrees, swept from -90, the
				// top; 25 gives a 90-degree quarter.
				e.Graphics.FillPie(Brushes.OrangeRed, mark, -90F, (float)((double)share * 3.6));
				e.Graphics.DrawEllipse(Pens.Gray, mark);
			}
			else if ((e.CellInfo.CellType == CellType.XDimension || e.CellInfo.CellType == CellType.YDimension) && e.CellInfo.IsTotal)
			{
				DrawCell(e, text, StringAlignment.Near);
				e.Graphics.DrawIcon(SystemIcons.Information, mark);
			}
		}
	}
}
