/*
 * Shows sales figures in a pivot grid: the grid reads a data cube, which reads the DataSet's
 * "Sales" table through two chained binding sources. The table starts empty and is filled only
 * when the control loads, from an OLE DB query over the Northwind connection.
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
using GarteTo.Olap.Windows.Forms;
using DataCubeGrid = GarteTo.Examples.Olap.Controls.DataCubeGrid;
using System.Globalization;


namespace GarteTo.Examples.Olap.GettingStarted
{
	public class GettingStartedControl : System.Windows.Forms.UserControl
	{
		private DataTable sales;
		private DataCube salesDataCube;
		private DataSet dataSet;
		private OleDbDataAdapter salesAdapter;
		private DataColumn categoryNameColumn;
		private DataColumn productNameColumn;
		private DataColumn quantityColumn;
		private DataColumn unitPriceColumn;
		private DataColumn discountColumn;
		private DataColumn companyNameColumn;
		private DataColumn orderDateColumn;
		private OleDbCommand selectCommand;
		private DataCubeGrid dataCubeGrid1;
		private OleDbConnection salesConnection;
		private BindingSource salesBindingSource;
		private BindingSource bindingSource1;
		private IContainer components;
	
		public GettingStartedControl()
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

		/// <summary>
		/// The BeginInit and EndInit calls wrap all the setup, so the binding sources only resolve
		/// the "Sales" member once the DataSet and its table are configured.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (GettingStartedControl));
			StyleSheet styleSheet1 = new StyleSheet();
			CellStyle activeCellStyle1 = new CellStyle();
			CellBorder dimensionBorder1 = new CellBorder();
			CellStyle evenRowFactStyle1 = new CellStyle();
			CellBorder factBorder1 = new CellBorder();
			CellStyle fieldCaptionStyle1 = new CellStyle();
			CellStyle groupTotalStyle1 = new CellStyle();
			CellStyle mainTotalStyle1 = new CellStyle();
			CellStyle oddRowFactStyle1 = new CellStyle();
			CellStyle tableCaptionStyle1 = new CellStyle();
			CellStyle totalStyle1 = new CellStyle();
			CellStyle xDimensionStyle1 = new CellStyle();
			CellStyle yDimensionStyle1 = new CellStyle();
			this.salesDataCube = new DataCube();
			this.salesBindingSource = new BindingSource(this.components);
			this.bindingSource1 = new BindingSource(this.components);
			this.dataSet = new DataSet();
			this.sales = new DataTable();
			this.categoryNameColumn = new DataColumn();
			this.productNameColumn = new DataColumn();
			this.quantityColumn = new DataColumn();
			this.unitPriceColumn = new DataColumn();
			this.discountColumn = new DataColumn();
			this.companyNameColumn = new DataColumn();
			this.orderDateColumn = new DataColumn();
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
			this.salesDataCube.Layout = ((string) (resources.GetObject("salesDataCube.Layout")));
			this.salesDataCube.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACDAAB3AAB5AACAAAB7AACLAACHAACOAA}";
			activeCellStyle1.BackColor = Color.Black;
			activeCellStyle1.ForeColor = Color.White;
			dimensionBorder1.HorizontalLineColor = Color.SlateGray;
			dimensionBorder1.VerticalLineColor = Color.SlateGray;
			styleSheet1.ActiveCellStyle = activeCellStyle1;
			styleSheet1.DimensionBorder = dimensionBorder1;
			evenRowFactStyle1.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet1.EvenRowFactStyle = evenRowFactStyle1;
			styleSheet1.FactBorder = factBorder1;
			fieldCaptionStyle1.BackColor = Color.Blue;
			fieldCaptionStyle1.Font = new System.Drawing.Font("Arial", 10F);
			fieldCaptionStyle1.ForeColor = Color.White;
			styleSheet1.FieldCaptionStyle = fieldCaptionStyle1;
			groupTotalStyle1.BackColor = Color.LightSkyBlue;
			groupTotalStyle1.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet1.GroupTotalStyle = groupTotalStyle1;
			mainTotalStyle1.BackColor = Color.Blue;
			mainTotalStyle1.Font = new System.Drawing.Font("Arial", 10F);
			mainTotalStyle1.ForeColor = Color.LightGray;
			styleSheet1.MainTotalStyle = mainTotalStyle1;
			styleSheet1.Name = "Style4";
			oddRowFactStyle1.BackColor = Color.LightBlue;
			styleSheet1.OddRowFactStyle = oddRowFactStyle1;
			tableCaptionStyle1.BackColor = Color.Blue;
			tableCaptionStyle1.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold);
			tableCaptionStyle1.ForeColor = Color.White;
			styleSheet1.TableCaptionStyle = tableCaptionStyle1;
			totalStyle1.BackColor = Color.DodgerBlue;
			totalStyle1.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet1.TotalStyle = totalStyle1;
			xDimensionStyle1.BackColor = Color.DarkGray;
			xDimensionStyle1.Font = new System.Drawing.Font("Arial", 10F);
			xDimensionStyle1.ProgressBarColor = Color.Silver;
			styleSheet1.XDimensionStyle = xDimensionStyle1;
			yDimensionStyle1.BackColor = Color.DarkGray;
			yDimensionStyle1.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet1.YDimensionStyle = yDimensionStyle1;
			this.salesDataCube.StyleSheet = styleSheet1;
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
															 this.productNameColumn,
															 this.quantityColumn,
															 this.unitPriceColumn,
															 this.discountColumn,
															 this.companyNameColumn,
															 this.orderDateColumn});
			this.sales.TableName = "Sales";
			// 
			// categoryNameColumn
			// 
			this.categoryNameColumn.Caption = "CategoryName";
			this.categoryNameColumn.ColumnName = "CategoryName";
			// 
			// productNameColumn
			// 
			this.productNameColumn.Caption = "ProductName";
			this.productNameColumn.ColumnName = "ProductName";
			// 
			// quantityColumn
			// 
			this.quantityColumn.Caption = "Quantity";
			this.quantityColumn.ColumnName = "Quantity";
			this.quantityColumn.DataType = typeof (short);
			// 
			// unitPriceColumn
			// 
			this.unitPriceColumn.Caption = "UnitPrice";
			this.unitPriceColumn.ColumnName = "UnitPrice";
			this.unitPriceColumn.DataType = typeof (double);
			// 
			// discountColumn
			// 
			this.discountColumn.Caption = "Discount";
			this.discountColumn.ColumnName = "Discount";
			this.discountColumn.DataType = typeof (double);
			// 
			// companyNameColumn
			// 
			this.companyNameColumn.Caption = "CompanyName";
			this.companyNameColumn.ColumnName = "CompanyName";
			// 
			// orderDateColumn
			// 
			this.orderDateColumn.ColumnName = "OrderDate";
			this.orderDateColumn.DataType = typeof (System.DateTime);
			// 
			// salesAdapter
			// 
			this.salesAdapter.SelectCommand = this.selectCommand;
			this.salesAdapter.TableMappings.AddRange(new DataTableMapping[] {
																				new DataTableMapping("Table", "Categories", new DataColumnMapping[] {
																																						new DataColumnMapping("CompanyName", "CompanyName"),
																																						new DataColumnMapping("City", "City"),
																																						new DataColumnMapping("Country", "Country"),
																																						new DataColumnMapping("CategoryName", "CategoryName"),
																																						new DataColumnMapping("UnitPrice", "UnitPrice"),
																																						new DataColumnMapping("Quantity", "Quantity"),
																																						new DataColumnMapping("Discount", "Discount"),
																																						new DataColumnMapping("ProductName", "ProductName"),
																																						new DataColumnMapping("CategoryID", "CategoryID"),
																																						new DataColumnMapping("OrderID", "OrderID"),
																																						new DataColumnMapping("ProductID", "ProductID"),
																																						new DataColumnMapping("Expr1", "Expr1"),
																																						new DataColumnMapping("SupplierID", "SupplierID")})});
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
			this.dataCubeGrid1.Painter = new ProfessionalPainter();
			this.dataCubeGrid1.Size = new System.Drawing.Size(500, 300);
			this.dataCubeGrid1.Source = this.salesDataCube;
			this.dataCubeGrid1.TabIndex = 0;
			// 
			// GettingStartedControl
			// 
			this.Controls.Add(this.dataCubeGrid1);
			this.Name = "GettingStartedControl";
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

			// The connection string is assigned here rather than at construction, so the query
			// cannot run before load.
			salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
			salesAdapter.Fill(dataSet, "Sales");
			// The cube is told of the change after the fill completes, so the grid shows the newly
			// loaded rows.
			salesDataCube.RaiseDataCubeChanged();
		}
	}
}
