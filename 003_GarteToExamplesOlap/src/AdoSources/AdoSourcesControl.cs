/*
 * Shows one of two OLAP data cubes, sales or purchases, in a grid, chosen from a list on the left.
 * The designer code builds a DataSet with two typed tables and one shared connection with two
 * adapters. Each cube reads its table through a binding source chained to the DataSet. On load,
 * the list is filled and its first entry selected, which binds the grid to the sales cube. Both
 * tables are then filled from the database, and the grid is recalculated.
 */
using System;
using System.ComponentModel;
using System.Data;
using Jet.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GarteTo.Examples.Olap.Controls;
using GarteTo.Framework.Localization;
using GarteTo.Olap;
using GarteTo.Olap.Windows.Forms;
using DataCubeGrid = GarteTo.Examples.Olap.Controls.DataCubeGrid;

namespace GarteTo.Examples.Olap.AdoSources
{
	public class AdoSourcesControl : UserControl
	{
		private Panel panel1;
		private KryptonGroupBox groupBox2;
		private KryptonListBox dataCubeslistBox;
		private DataSet northWindDataSet;
		private DataTable purchasesDataTable;
		private DataColumn productNameDataColumn;
		private DataColumn categoryNameDataColumn;
		private DataColumn orderDateDataColumn;
		private DataColumn regionDataColumn;
		private DataColumn countryDataColumn;
		private DataTable salesDataTable;
		private DataColumn categoryNameSalesDataColumn;
		private DataColumn productNameSalesDataColumn;
		private DataColumn companyNameSalesdataColumn;
		private DataColumn citySalesDataColumn;
		private DataColumn countrySalesDataColumn;
		private DataColumn quantitySalesDataColumn;
		private DataColumn unitPriceSalesDataColumn;
		private OleDbDataAdapter salesAdapter;
		private OleDbCommand oleDbSelectCommand1;
		private DataColumn quantityDataColumn;
		private DataColumn priceDataColumn;
		private OleDbCommand oleDbSelectCommand2;
		private OleDbDataAdapter purchasesAdapter;
		private DataCube salesDataCube;
		private DataCube purchasesDataCube;
		private Panel panel2;
		private KryptonGroupBox groupBox4;
		private DataCubeGrid dataCubeGrid1;
		private OleDbConnection connection;
		private LocalizationProvider lp;
		private BindingSource purchasesDataTableBindingSource;
		private BindingSource bindingSource1;
		private BindingSource salesDataTableBindingSource;
		private Panel panel3;
		private IContainer components;

		public AdoSourcesControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The components container owns the binding sources and the localization provider, so
		/// disposing it releases them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdoSourcesControl));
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
            GarteTo.Olap.StyleSheet styleSheet2 = new GarteTo.Olap.StyleSheet();
            GarteTo.Olap.CellStyle cellStyle11 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellBorder cellBorder3 = new GarteTo.Olap.CellBorder();
            GarteTo.Olap.CellStyle cellStyle12 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellBorder cellBorder4 = new GarteTo.Olap.CellBorder();
            GarteTo.Olap.CellStyle cellStyle13 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle14 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle15 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle16 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle17 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle18 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle19 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle20 = new GarteTo.Olap.CellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.dataCubeslistBox = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.northWindDataSet = new System.Data.DataSet();
            this.purchasesDataTable = new System.Data.DataTable();
            this.productNameDataColumn = new System.Data.DataColumn();
            this.categoryNameDataColumn = new System.Data.DataColumn();
            this.orderDateDataColumn = new System.Data.DataColumn();
            this.regionDataColumn = new System.Data.DataColumn();
            this.countryDataColumn = new System.Data.DataColumn();
            this.quantityDataColumn = new System.Data.DataColumn();
            this.priceDataColumn = new System.Data.DataColumn();
            this.salesDataTable = new System.Data.DataTable();
            this.categoryNameSalesDataColumn = new System.Data.DataColumn();
            this.productNameSalesDataColumn = new System.Data.DataColumn();
            this.companyNameSalesdataColumn = new System.Data.DataColumn();
            this.citySalesDataColumn = new System.Data.DataColumn();
            this.countrySalesDataColumn = new System.Data.DataColumn();
            this.quantitySalesDataColumn = new System.Data.DataColumn();
            this.unitPriceSalesDataColumn = new System.Data.DataColumn();
            this.salesAdapter = new Jet.OleDb.OleDbDataAdapter();
            this.oleDbSelectCommand1 = new Jet.OleDb.OleDbCommand();
            this.connection = new Jet.OleDb.OleDbConnection();
            this.purchasesAdapter = new Jet.OleDb.OleDbDataAdapter();
            this.oleDbSelectCommand2 = new Jet.OleDb.OleDbCommand();
            this.purchasesDataCube = new GarteTo.Olap.DataCube();
            this.purchasesDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.salesDataCube = new GarteTo.Olap.DataCube();
            this.salesDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox4 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.lp = new GarteTo.Framework.Localization.LocalizationProvider(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.Panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchasesDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchasesDataTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDataTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.Panel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lp.SetLocalization(this.panel1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel1.Size = new System.Drawing.Size(120, 387);
            this.panel1.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelStandalone;
            this.lp.SetLocalization(this.groupBox2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
                        new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "Sources", "Text", "Sources")}));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            // 
            // groupBox2.Panel
            // 
            this.groupBox2.Panel.Controls.Add(this.dataCubeslistBox);
            this.lp.SetLocalization(this.groupBox2.Panel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.groupBox2.Size = new System.Drawing.Size(115, 387);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Values.Heading = "Sources";
            // 
            // dataCubeslistBox
            // 
            this.dataCubeslistBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.dataCubeslistBox, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.dataCubeslistBox.Location = new System.Drawing.Point(0, 0);
            this.dataCubeslistBox.Name = "dataCubeslistBox";
            this.dataCubeslistBox.Size = new System.Drawing.Size(111, 365);
            this.dataCubeslistBox.TabIndex = 0;
            this.dataCubeslistBox.SelectedIndexChanged += new System.EventHandler(this.dataCubeslistBox_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.panel2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(115, 387);
            this.panel2.TabIndex = 2;
            // 
            // northWindDataSet
            // 
            this.northWindDataSet.DataSetName = "NewDataSet";
            this.northWindDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.northWindDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.purchasesDataTable,
            this.salesDataTable});
            // 
            // purchasesDataTable
            // 
            this.purchasesDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.productNameDataColumn,
            this.categoryNameDataColumn,
            this.orderDateDataColumn,
            this.regionDataColumn,
            this.countryDataColumn,
            this.quantityDataColumn,
            this.priceDataColumn});
            this.purchasesDataTable.TableName = "purchasesDataTable";
            // 
            // productNameDataColumn
            // 
            this.productNameDataColumn.ColumnName = "ProductName";
            // 
            // categoryNameDataColumn
            // 
            this.categoryNameDataColumn.ColumnName = "CategoryName";
            // 
            // orderDateDataColumn
            // 
            this.orderDateDataColumn.ColumnName = "OrderDate";
            this.orderDateDataColumn.DataType = typeof(System.DateTime);
            // 
            // regionDataColumn
            // 
            this.regionDataColumn.ColumnName = "Region";
            // 
            // countryDataColumn
            // 
            this.countryDataColumn.ColumnName = "Country";
            // 
            // quantityDataColumn
            // 
            this.quantityDataColumn.ColumnName = "Quantity";
            this.quantityDataColumn.DataType = typeof(double);
            // 
            // priceDataColumn
            // 
            this.priceDataColumn.ColumnName = "UnitPrice";
            this.priceDataColumn.DataType = typeof(double);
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
            this.salesDataTable.TableName = "salesDataTable";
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
            // salesAdapter
            // 
            this.lp.SetLocalization(this.salesAdapter, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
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
            this.oleDbSelectCommand1.Connection = this.connection;
            this.lp.SetLocalization(this.oleDbSelectCommand1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.lp.SetLocalization(this.connection, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // purchasesAdapter
            // 
            this.lp.SetLocalization(this.purchasesAdapter, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.purchasesAdapter.SelectCommand = this.oleDbSelectCommand2;
            this.purchasesAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Products", new System.Data.Common.DataColumnMapping[] {
                                                                              new System.Data.Common.DataColumnMapping("CustomerID", "CustomerID"),
                                                                              new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName"),
                                                                              new System.Data.Common.DataColumnMapping("ProductName", "ProductName"),
                                                                              new System.Data.Common.DataColumnMapping("OrderDate", "OrderDate"),
                                                                              new System.Data.Common.DataColumnMapping("Country", "Country"),
                                                                              new System.Data.Common.DataColumnMapping("Region", "Region"),
                                                                              new System.Data.Common.DataColumnMapping("Quantity", "Quantity"),
                                                                              new System.Data.Common.DataColumnMapping("UnitPrice", "UnitPrice"),
                                                                              new System.Data.Common.DataColumnMapping("CategoryID", "CategoryID"),
                                                                              new System.Data.Common.DataColumnMapping("OrderID", "OrderID"),
                                                                              new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                                                                              new System.Data.Common.DataColumnMapping("Expr1", "Expr1"),
                                                                              new System.Data.Common.DataColumnMapping("Expr2", "Expr2")})});
            // 
            // oleDbSelectCommand2
            // 
            this.oleDbSelectCommand2.CommandText = resources.GetString("oleDbSelectCommand2.CommandText");
            this.oleDbSelectCommand2.Connection = this.connection;
            this.lp.SetLocalization(this.oleDbSelectCommand2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // purchasesDataCube
            // 
            this.purchasesDataCube.Caption = "Purchases";
            this.purchasesDataCube.DataSource = this.purchasesDataTableBindingSource;
            this.purchasesDataCube.Footer = null;
            this.purchasesDataCube.Header = null;
            this.purchasesDataCube.Layout = resources.GetString("purchasesDataCube.Layout");
            this.lp.SetLocalization(this.purchasesDataCube, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.purchasesDataCube.PageFooter = null;
            this.purchasesDataCube.PageHeader = null;
            cellStyle1.BackColor = System.Drawing.Color.RoyalBlue;
            styleSheet1.ActiveCellStyle = cellStyle1;
            cellBorder1.HorizontalLineColor = System.Drawing.Color.DarkGray;
            cellBorder1.VerticalLineColor = System.Drawing.Color.DarkGray;
            styleSheet1.DimensionBorder = cellBorder1;
            cellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            styleSheet1.EvenRowFactStyle = cellStyle2;
            cellBorder2.HorizontalLineColor = System.Drawing.Color.Gainsboro;
            cellBorder2.VerticalLineColor = System.Drawing.Color.Gainsboro;
            styleSheet1.FactBorder = cellBorder2;
            cellStyle3.BackColor = System.Drawing.Color.LightSlateGray;
            cellStyle3.Gradient = GarteTo.Olap.Gradient.Horizontal;
            cellStyle3.GradientBackColor = System.Drawing.Color.LightSteelBlue;
            styleSheet1.FieldCaptionStyle = cellStyle3;
            cellStyle4.BackColor = System.Drawing.Color.LightBlue;
            styleSheet1.GroupTotalStyle = cellStyle4;
            cellStyle5.BackColor = System.Drawing.Color.SteelBlue;
            cellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            styleSheet1.MainTotalStyle = cellStyle5;
            styleSheet1.Name = "Gradient 1";
            styleSheet1.OddRowFactStyle = cellStyle6;
            cellStyle7.BackColor = System.Drawing.Color.SteelBlue;
            cellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            cellStyle7.ForeColor = System.Drawing.Color.White;
            styleSheet1.TableCaptionStyle = cellStyle7;
            cellStyle8.BackColor = System.Drawing.Color.LightSteelBlue;
            styleSheet1.TotalStyle = cellStyle8;
            cellStyle9.BackColor = System.Drawing.Color.SteelBlue;
            cellStyle9.Gradient = GarteTo.Olap.Gradient.Horizontal;
            cellStyle9.GradientBackColor = System.Drawing.Color.LightSkyBlue;
            styleSheet1.XDimensionStyle = cellStyle9;
            cellStyle10.BackColor = System.Drawing.Color.SteelBlue;
            cellStyle10.Gradient = GarteTo.Olap.Gradient.Horizontal;
            cellStyle10.GradientBackColor = System.Drawing.Color.LightSkyBlue;
            styleSheet1.YDimensionStyle = cellStyle10;
            this.purchasesDataCube.StyleSheet = styleSheet1;
            // 
            // purchasesDataTableBindingSource
            // 
            this.purchasesDataTableBindingSource.DataMember = "purchasesDataTable";
            this.purchasesDataTableBindingSource.DataSource = this.bindingSource1;
            this.lp.SetLocalization(this.purchasesDataTableBindingSource, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.northWindDataSet;
            this.lp.SetLocalization(this.bindingSource1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.bindingSource1.Position = 0;
            // 
            // salesDataCube
            // 
            this.salesDataCube.Caption = "Sales";
            this.salesDataCube.DataSource = this.salesDataTableBindingSource;
            this.salesDataCube.Footer = null;
            this.salesDataCube.Header = null;
            this.salesDataCube.Layout = resources.GetString("salesDataCube.Layout");
            this.lp.SetLocalization(this.salesDataCube, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.salesDataCube.PageFooter = null;
            this.salesDataCube.PageHeader = null;
            cellStyle11.BackColor = System.Drawing.Color.SandyBrown;
            styleSheet2.ActiveCellStyle = cellStyle11;
            cellBorder3.HorizontalLineColor = System.Drawing.Color.DarkGray;
            cellBorder3.VerticalLineColor = System.Drawing.Color.DarkGray;
            styleSheet2.DimensionBorder = cellBorder3;
            cellStyle12.BackColor = System.Drawing.Color.Ivory;
            styleSheet2.EvenRowFactStyle = cellStyle12;
            cellBorder4.HorizontalLineColor = System.Drawing.Color.Gainsboro;
            cellBorder4.VerticalLineColor = System.Drawing.Color.Gainsboro;
            styleSheet2.FactBorder = cellBorder4;
            cellStyle13.BackColor = System.Drawing.Color.DarkGoldenrod;
            styleSheet2.FieldCaptionStyle = cellStyle13;
            cellStyle14.BackColor = System.Drawing.Color.NavajoWhite;
            styleSheet2.GroupTotalStyle = cellStyle14;
            cellStyle15.BackColor = System.Drawing.Color.BurlyWood;
            cellStyle15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            styleSheet2.MainTotalStyle = cellStyle15;
            styleSheet2.Name = "Professional 2";
            styleSheet2.OddRowFactStyle = cellStyle16;
            cellStyle17.BackColor = System.Drawing.Color.DarkGoldenrod;
            cellStyle17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            styleSheet2.TableCaptionStyle = cellStyle17;
            cellStyle18.BackColor = System.Drawing.Color.Tan;
            styleSheet2.TotalStyle = cellStyle18;
            cellStyle19.BackColor = System.Drawing.Color.Tan;
            cellStyle19.ForeColor = System.Drawing.Color.White;
            styleSheet2.XDimensionStyle = cellStyle19;
            cellStyle20.BackColor = System.Drawing.Color.Tan;
            styleSheet2.YDimensionStyle = cellStyle20;
            this.salesDataCube.StyleSheet = styleSheet2;
            // 
            // salesDataTableBindingSource
            // 
            this.salesDataTableBindingSource.DataMember = "salesDataTable";
            this.salesDataTableBindingSource.DataSource = this.bindingSource1;
            this.lp.SetLocalization(this.salesDataTableBindingSource, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // groupBox4
            // 
            this.groupBox4.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelStandalone;
            this.lp.SetLocalization(this.groupBox4, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.groupBox4.Location = new System.Drawing.Point(0, 9);
            this.groupBox4.Name = "groupBox4";
            // 
            // groupBox4.Panel
            // 
            this.groupBox4.Panel.Controls.Add(this.dataCubeGrid1);
            this.lp.SetLocalization(this.groupBox4.Panel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.groupBox4.Size = new System.Drawing.Size(598, 378);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.Values.Heading = "";
            // 
            // lp
            // 
            this.lp.SetLocalization(this.lp, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.panel3, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.panel3.Location = new System.Drawing.Point(125, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.panel3.Size = new System.Drawing.Size(598, 387);
            this.panel3.TabIndex = 1;
            // 
            // dataCubeGrid1
            // 
            this.dataCubeGrid1.AutoRecalculate = true;
            this.dataCubeGrid1.CalculationMode = GarteTo.Olap.Windows.Forms.CalculationMode.Deferred;
            this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.dataCubeGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.dataCubeGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataCubeGrid1.Name = "dataCubeGrid1";
            this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
            this.dataCubeGrid1.ShowToolBar = true;
            this.dataCubeGrid1.Size = new System.Drawing.Size(594, 374);
            this.dataCubeGrid1.Source = null;
            this.dataCubeGrid1.TabIndex = 0;
            // 
            // AdoSourcesControl
            // 
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.lp.SetLocalization(this, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.Name = "AdoSourcesControl";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.Size = new System.Drawing.Size(728, 392);
            this.panel1.ResumeLayout(false);
            this.groupBox2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchasesDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchasesDataTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDataTableBindingSource)).EndInit();
            this.groupBox4.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}


		#region Private methods

		/// <summary>
		/// Captions come from the current language, with English fallbacks. Setting SelectedIndex
		/// to 0 raises SelectedIndexChanged, so the grid is bound to the sales cube while its table
		/// is still empty.
		/// </summary>
		private void InitSources()
		{
			dataCubeslistBox.Items.Add(new NamedValue(Language.CurrentLanguage.GetString("Olap.SamplesCenter", "Sales", "Sales"), salesDataCube));
			dataCubeslistBox.Items.Add(new NamedValue(Language.CurrentLanguage.GetString("Olap.SamplesCenter", "Purchases", "Purchases"), purchasesDataCube));
			dataCubeslistBox.SelectedIndex = 0;
		}

		#endregion Private methods

		/// <summary>
		/// Pairs a list caption with its cube. ToString returns the caption, so the list box shows
		/// it.
		/// </summary>
		private class NamedValue
		{
			private string name;
			public string Name { get { return name; } }

			private object value;
			public object Value { get { return value; } }

			public NamedValue(string name, object value)
			{
				this.name = name;
				this.value = value;
			}

			public override string ToString()
			{
				return name;
			}
		}

		/// <summary>
		/// SelectedIndex is -1 when nothing is selected, which clears the grid. The grid is
		/// recalculated after every change of source.
		/// </summary>
		private void dataCubeslistBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (dataCubeslistBox.SelectedIndex >= 0)
			{
				DataCube dataCube = (dataCubeslistBox.Items[dataCubeslistBox.SelectedIndex] as NamedValue).Value as DataCube;
				dataCubeGrid1.Source = dataCube;
			}
			else
				dataCubeGrid1.Source = null;

			dataCubeGrid1.Recalculate();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			lp.Localize();

			InitSources();
			
			// The connection string is set before either adapter fills. The table names passed to
			// Fill match the DataTables that the binding sources expose, so rows reach both cubes.
			connection.ConnectionString = Utilites.GetNorthWindConnectionString();

			salesAdapter.Fill(northWindDataSet, "salesDataTable");
			purchasesAdapter.Fill(northWindDataSet, "purchasesDataTable");

			dataCubeGrid1.Recalculate();
		}
	}
}
