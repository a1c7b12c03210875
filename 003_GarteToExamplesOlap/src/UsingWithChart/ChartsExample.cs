/*
 * Shows one sales data cube three ways: as a grid and as two charts. Rows from a Northwind query
 * fill the Sales table in a DataSet. Two chained BindingSources pass that table to the cube, which
 * the grid shows. Two DataCubeViews read the same cube, one with the X dimension as primary and
 * one with the Y dimension. Each view feeds one chart viewer through a ChartDataSource, and its
 * ListChanged event reloads that chart. All data loading waits until OnLoad.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using GarteTo.Olap;
using GarteTo.Olap.Windows.Forms;
using GarteTo.Charts;
using System.ComponentModel.Design;
using System.Drawing;
using GarteTo.Charts.Windows.Forms;
using GarteTo.Framework.Localization;
using GarteTo.Examples.Olap.Controls;

namespace GarteTo.Examples.Olap.UsingWithChart
{
    [UseTreeImage(TreeImages.SampleChart)]
    public class ChartsExample : UserControl
    {
        private DataCube salesDataCube;
        private Jet.OleDb.OleDbDataAdapter salesAdapter;
        private Jet.OleDb.OleDbCommand selectCommand;
        private Jet.OleDb.OleDbConnection salesConnection;
        private DataSet dataSet;
        private DataTable sales;
        private DataColumn categoryNameColumn;
        private DataColumn productNameColumn;
        private DataColumn quantityColumn;
        private DataColumn unitPriceColumn;
        private DataColumn discountColumn;
        private DataColumn companyNameColumn;
        private DataColumn orderDateColumn;
        private DataColumn cityDataColumn;
        private DataColumn countryDataColumn;
        /// <summary>
        /// Sees the cube with the X dimension as primary, so its rows follow the cube's X axis; it
        /// is the data source of the X Slice chart.
        /// </summary>
        private GarteTo.Olap.DataCubeView dataCubeViewXSlice;
        private GarteTo.Olap.DataCubeView dataCubeViewYSlice;
        private ChartDataSource chartDataSource1;
        private ChartDataSource cubeDataSource;
        private GarteTo.Examples.Olap.Controls.DataCubeGrid dataCubeGrid1;
        private Splitter splitter1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox3;
        private GarteTo.Examples.Charts.Controls.ChartViewer chartViewerXSlice;
        private Splitter splitter2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox2;
        private GarteTo.Examples.Charts.Controls.ChartViewer chartViewerYSlice;
        private LocalizationProvider lp;
        private BindingSource salesBindingSource;
        private BindingSource bindingSource1;
		private ChartDataSource chartDataSource2;
		private ChartDataSource chartDataSource3;
		private ChartDataSource chartDataSource5;
		private ChartDataSource chartDataSource4;
        private System.ComponentModel.IContainer components;

        public ChartsExample()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			// components owns what was built with this.components, such as the binding sources,
			// cube views, chart data sources and lp, so disposing it releases all of them.
			if( disposing && components != null )
			{
				components.Dispose();
			}
            base.Dispose( disposing );
        }
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartsExample));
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
			GarteTo.Olap.CellStyle cellStyle11 = new GarteTo.Olap.CellStyle();
			GarteTo.Charts.Chart chart2 = new GarteTo.Charts.Chart();
			GarteTo.Charts.Chart chart1 = new GarteTo.Charts.Chart();
			this.salesDataCube = new GarteTo.Olap.DataCube();
			this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.dataSet = new System.Data.DataSet();
			this.sales = new System.Data.DataTable();
			this.categoryNameColumn = new System.Data.DataColumn();
			this.productNameColumn = new System.Data.DataColumn();
			this.quantityColumn = new System.Data.DataColumn();
			this.unitPriceColumn = new System.Data.DataColumn();
			this.discountColumn = new System.Data.DataColumn();
			this.companyNameColumn = new System.Data.DataColumn();
			this.orderDateColumn = new System.Data.DataColumn();
			this.cityDataColumn = new System.Data.DataColumn();
			this.countryDataColumn = new System.Data.DataColumn();
			this.salesAdapter = new Jet.OleDb.OleDbDataAdapter();
			this.selectCommand = new Jet.OleDb.OleDbCommand();
			this.salesConnection = new Jet.OleDb.OleDbConnection();
			this.cubeDataSource = new GarteTo.Charts.Windows.Forms.ChartDataSource(this.components);
			this.dataCubeViewXSlice = new GarteTo.Olap.DataCubeView(this.components);
			this.chartDataSource1 = new GarteTo.Charts.Windows.Forms.ChartDataSource(this.components);
			this.dataCubeViewYSlice = new GarteTo.Olap.DataCubeView(this.components);
			this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.groupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
			this.groupBox3 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
			this.chartViewerXSlice = new GarteTo.Examples.Charts.Controls.ChartViewer();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.groupBox2 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
			this.chartViewerYSlice = new GarteTo.Examples.Charts.Controls.ChartViewer();
			this.lp = new GarteTo.Framework.Localization.LocalizationProvider(this.components);
			this.chartDataSource2 = new GarteTo.Charts.Windows.Forms.ChartDataSource(this.components);
			this.chartDataSource3 = new GarteTo.Charts.Windows.Forms.ChartDataSource(this.components);
			this.chartDataSource4 = new GarteTo.Charts.Windows.Forms.ChartDataSource(this.components);
			this.chartDataSource5 = new GarteTo.Charts.Windows.Forms.ChartDataSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.Panel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
			this.groupBox3.Panel.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
			this.groupBox2.Panel.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// salesDataCube
			// 
			this.salesDataCube.Caption = "Sales ($MIO)";
			this.salesDataCube.DataSource = this.salesBindingSource;
			this.salesDataCube.Footer = null;
			this.salesDataCube.Header = null;
			this.salesDataCube.Layout = resources.GetString("salesDataCube.Layout");
			this.lp.SetLocalization(this.salesDataCube, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.salesDataCube.PageFooter = null;
			this.salesDataCube.PageHeader = null;
			cellStyle1.BackColor = System.Drawing.Color.Black;
			cellStyle1.ForeColor = System.Drawing.Color.White;
			styleSheet1.ActiveCellStyle = cellStyle1;
			cellBorder1.HorizontalLineColor = System.Drawing.Color.SlateGray;
			cellBorder1.VerticalLineColor = System.Drawing.Color.SlateGray;
			styleSheet1.DimensionBorder = cellBorder1;
			cellStyle2.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet1.EvenRowFactStyle = cellStyle2;
			styleSheet1.FactBorder = cellBorder2;
			cellStyle3.BackColor = System.Drawing.Color.Blue;
			cellStyle3.Font = new System.Drawing.Font("Arial", 10F);
			cellStyle3.ForeColor = System.Drawing.Color.White;
			styleSheet1.FieldCaptionStyle = cellStyle3;
			cellStyle4.BackColor = System.Drawing.Color.LightSkyBlue;
			cellStyle4.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet1.GroupTotalStyle = cellStyle4;
			cellStyle5.BackColor = System.Drawing.Color.Blue;
			cellStyle5.Font = new System.Drawing.Font("Arial", 10F);
			cellStyle5.ForeColor = System.Drawing.Color.LightGray;
			styleSheet1.MainTotalStyle = cellStyle5;
			styleSheet1.Name = "Style4";
			cellStyle6.BackColor = System.Drawing.Color.LightBlue;
			styleSheet1.OddRowFactStyle = cellStyle6;
			cellStyle7.BackColor = System.Drawing.Color.Blue;
			cellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			cellStyle7.ForeColor = System.Drawing.Color.White;
			styleSheet1.TableCaptionStyle = cellStyle7;
			cellStyle8.BackColor = System.Drawing.Color.DodgerBlue;
			cellStyle8.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet1.TotalStyle = cellStyle8;
			cellStyle9.BackColor = System.Drawing.Color.DarkGray;
			cellStyle9.Font = new System.Drawing.Font("Arial", 10F);
			cellStyle9.ProgressBarColor = System.Drawing.Color.Silver;
			styleSheet1.XDimensionStyle = cellStyle9;
			cellStyle10.BackColor = System.Drawing.Color.DarkGray;
			cellStyle10.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet1.YDimensionStyle = cellStyle10;
			this.salesDataCube.StyleSheet = styleSheet1;
			// 
			// salesBindingSource
			// 
			this.salesBindingSource.DataMember = "Sales";
			this.salesBindingSource.DataSource = this.bindingSource1;
			this.lp.SetLocalization(this.salesBindingSource, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = this.dataSet;
			this.lp.SetLocalization(this.bindingSource1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.bindingSource1.Position = 0;
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.sales});
			// 
			// sales
			// 
			this.sales.Columns.AddRange(new System.Data.DataColumn[] {
            this.categoryNameColumn,
            this.productNameColumn,
            this.quantityColumn,
            this.unitPriceColumn,
            this.discountColumn,
            this.companyNameColumn,
            this.orderDateColumn,
            this.cityDataColumn,
            this.countryDataColumn});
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
			this.quantityColumn.DataType = typeof(short);
			// 
			// unitPriceColumn
			// 
			this.unitPriceColumn.Caption = "UnitPrice";
			this.unitPriceColumn.ColumnName = "UnitPrice";
			this.unitPriceColumn.DataType = typeof(double);
			// 
			// discountColumn
			// 
			this.discountColumn.Caption = "Discount";
			this.discountColumn.ColumnName = "Discount";
			this.discountColumn.DataType = typeof(double);
			// 
			// companyNameColumn
			// 
			this.companyNameColumn.Caption = "CompanyName";
			this.companyNameColumn.ColumnName = "CompanyName";
			// 
			// orderDateColumn
			// 
			this.orderDateColumn.ColumnName = "OrderDate";
			this.orderDateColumn.DataType = typeof(System.DateTime);
			// 
			// cityDataColumn
			// 
			this.cityDataColumn.ColumnName = "City";
			// 
			// countryDataColumn
			// 
			this.countryDataColumn.ColumnName = "Column1";
			this.lp.SetLocalization(this.salesAdapter, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.salesAdapter.SelectCommand = this.selectCommand;
			this.salesAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Categories", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CompanyName", "CompanyName"),
                        new System.Data.Common.DataColumnMapping("City", "City"),
                        new System.Data.Common.DataColumnMapping("Country", "Country"),
                        new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName"),
                        new System.Data.Common.DataColumnMapping("UnitPrice", "UnitPrice"),
                        new System.Data.Common.DataColumnMapping("Quantity", "Quantity"),
                        new System.Data.Common.DataColumnMapping("Discount", "Discount"),
                        new System.Data.Common.DataColumnMapping("ProductName", "ProductName"),
                        new System.Data.Common.DataColumnMapping("CategoryID", "CategoryID"),
                        new System.Data.Common.DataColumnMapping("OrderID", "OrderID"),
                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                        new System.Data.Common.DataColumnMapping("Expr1", "Expr1"),
                        new System.Data.Common.DataColumnMapping("SupplierID", "SupplierID")})});
			// 
			// selectCommand
			// 
			this.selectCommand.CommandText = resources.GetString("selectCommand.CommandText");
			this.selectCommand.Connection = this.salesConnection;
			this.lp.SetLocalization(this.selectCommand, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.lp.SetLocalization(this.salesConnection, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			// 
			// cubeDataSource
			// 
			this.cubeDataSource.DataSource = this.dataCubeViewXSlice;
			this.cubeDataSource.DataSourceName = "DataCubeView";
			this.lp.SetLocalization(this.cubeDataSource, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			// 
			// dataCubeViewXSlice
			// 
			this.dataCubeViewXSlice.DataCube = this.salesDataCube;
			this.lp.SetLocalization(this.dataCubeViewXSlice, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.dataCubeViewXSlice.PrimaryDimension = GarteTo.Olap.ViewDimension.XDimension;
			this.dataCubeViewXSlice.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataCubeViewXSlice_ListChanged);
			// 
			// chartDataSource1
			// 
			this.chartDataSource1.DataSource = this.dataCubeViewYSlice;
			this.chartDataSource1.DataSourceName = "DataCubeView";
			this.lp.SetLocalization(this.chartDataSource1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			// 
			// dataCubeViewYSlice
			// 
			this.dataCubeViewYSlice.DataCube = this.salesDataCube;
			this.lp.SetLocalization(this.dataCubeViewYSlice, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.dataCubeViewYSlice.PrimaryDimension = GarteTo.Olap.ViewDimension.YDimension;
			this.dataCubeViewYSlice.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataCubeViewYSlice_ListChanged);
			// 
			// dataCubeGrid1
			// 
			this.dataCubeGrid1.AutoRecalculate = true;
			this.dataCubeGrid1.CalculationMode = GarteTo.Olap.Windows.Forms.CalculationMode.Automatic;
			this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Top;
			this.lp.SetLocalization(this.dataCubeGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.dataCubeGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataCubeGrid1.Name = "dataCubeGrid1";
			this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
			this.dataCubeGrid1.ShowToolBar = true;
			this.dataCubeGrid1.Size = new System.Drawing.Size(816, 248);
			this.dataCubeGrid1.Source = this.salesDataCube;
			this.dataCubeGrid1.TabIndex = 7;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.lp.SetLocalization(this.splitter1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.splitter1.Location = new System.Drawing.Point(0, 248);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(816, 5);
			this.splitter1.TabIndex = 9;
			this.splitter1.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.Normal;
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.lp.SetLocalization(this.groupBox1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {
                        new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "DataSlice", "Text", "Data slice")}))));
			this.groupBox1.Location = new System.Drawing.Point(0, 253);
			this.groupBox1.Name = "groupBox1";
			// 
			// groupBox1.Panel
			// 
			this.groupBox1.Panel.Controls.Add(this.groupBox3);
			this.groupBox1.Panel.Controls.Add(this.splitter2);
			this.groupBox1.Panel.Controls.Add(this.groupBox2);
			this.lp.SetLocalization(this.groupBox1.Panel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.groupBox1.Size = new System.Drawing.Size(816, 299);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.Values.Heading = "Data slice";
			// 
			// groupBox3
			// 
			this.groupBox3.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.Normal;
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.lp.SetLocalization(this.groupBox3, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {
                        new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "XSlice", "Text", "X Slice")}))));
			this.groupBox3.Location = new System.Drawing.Point(285, 0);
			this.groupBox3.Name = "groupBox3";
			// 
			// groupBox3.Panel
			// 
			this.groupBox3.Panel.Controls.Add(this.chartViewerXSlice);
			this.lp.SetLocalization(this.groupBox3.Panel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.groupBox3.Size = new System.Drawing.Size(527, 277);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.Values.Heading = "X Slice";
			chart2.Bevel = null;
			chart2.Fill = new GarteTo.Framework.Drawing.LinearGradientFill(System.Drawing.Color.SeaShell, System.Drawing.Color.Bisque, 279F);
			chart2.GridStep = 50;
			chart2.MeasureUnit = new GarteTo.Framework.Drawing.Unit("Pixel", "px", 3.125F);
			chart2.Name = "Chart";
			chart2.Parent = null;
			chart2.Smooth = false;
			chart2.StyleProvider = null;
			this.chartViewerXSlice.Chart = chart2;
			this.chartViewerXSlice.ChartStream = resources.GetString("chartViewerXSlice.ChartStream");
			this.chartViewerXSlice.Cursor = System.Windows.Forms.Cursors.Default;
			this.chartViewerXSlice.DataSources.AddRange(new GarteTo.Charts.Windows.Forms.ChartDataSource[] {
            this.cubeDataSource});
			this.chartViewerXSlice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lp.SetLocalization(this.chartViewerXSlice, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.chartViewerXSlice.Location = new System.Drawing.Point(0, 0);
			this.chartViewerXSlice.Name = "chartViewerXSlice";
			this.chartViewerXSlice.Size = new System.Drawing.Size(523, 255);
			this.chartViewerXSlice.StringRegKey = "";
			this.chartViewerXSlice.TabIndex = 4;
			// 
			// splitter2
			// 
			this.lp.SetLocalization(this.splitter2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.splitter2.Location = new System.Drawing.Point(280, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(5, 277);
			this.splitter2.TabIndex = 5;
			this.splitter2.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.Normal;
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.lp.SetLocalization(this.groupBox2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {
                        new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "YSlice", "Text", "Y Slice")}))));
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			// 
			// groupBox2.Panel
			// 
			this.groupBox2.Panel.Controls.Add(this.chartViewerYSlice);
			this.lp.SetLocalization(this.groupBox2.Panel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.groupBox2.Size = new System.Drawing.Size(280, 277);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.Values.Heading = "Y Slice";
			chart1.Bevel = null;
			chart1.GridStep = 50;
			chart1.MeasureUnit = new GarteTo.Framework.Drawing.Unit("Pixel", "px", 3.125F);
			chart1.Name = "Chart";
			chart1.Parent = null;
			chart1.Smooth = false;
			chart1.StyleProvider = null;
			this.chartViewerYSlice.Chart = chart1;
			this.chartViewerYSlice.ChartStream = resources.GetString("chartViewerYSlice.ChartStream");
			this.chartViewerYSlice.Cursor = System.Windows.Forms.Cursors.Default;
			this.chartViewerYSlice.DataSources.AddRange(new GarteTo.Charts.Windows.Forms.ChartDataSource[] {
            this.chartDataSource1});
			this.chartViewerYSlice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lp.SetLocalization(this.chartViewerYSlice, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.chartViewerYSlice.Location = new System.Drawing.Point(0, 0);
			this.chartViewerYSlice.Name = "chartViewerYSlice";
			this.chartViewerYSlice.Size = new System.Drawing.Size(276, 255);
			this.chartViewerYSlice.StringRegKey = "";
			this.chartViewerYSlice.TabIndex = 3;
			// 
			// lp
			// 
			this.lp.SetLocalization(this.lp, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			// 
			// chartDataSource2
			// 
			this.chartDataSource2.DataMember = "";
			this.chartDataSource2.DataSource = this.dataCubeViewYSlice;
			this.lp.SetLocalization(this.chartDataSource2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			// 
			// chartDataSource3
			// 
			this.chartDataSource3.DataSource = this.dataCubeViewXSlice;
			this.lp.SetLocalization(this.chartDataSource3, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			// 
			// chartDataSource4
			// 
			this.chartDataSource4.DataSource = this.dataCubeViewYSlice;
			this.lp.SetLocalization(this.chartDataSource4, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			// 
			// chartDataSource5
			// 
			this.chartDataSource5.DataSource = this.dataCubeViewXSlice;
			this.lp.SetLocalization(this.chartDataSource5, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			// 
			// ChartsExample
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.dataCubeGrid1);
			this.lp.SetLocalization(this, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, ((System.Collections.IList)(new GarteTo.Framework.Localization.LocalizationBind[] {}))));
			this.Name = "ChartsExample";
			this.Size = new System.Drawing.Size(816, 552);
			((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
			this.groupBox1.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
			this.lp.Localize();
            // The connection string has to be set here because Fill opens salesConnection through
            // selectCommand.
            salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
            salesAdapter.Fill(this.dataSet, "Sales");
            // Comes after Fill, so the cube is told about its source only once the Sales table
            // holds rows.
            this.salesDataCube.RaiseDataCubeChanged();
            this.dataCubeGrid1.SetAllCollapsed(true);
        }

        /// <summary>
        /// When the cube view changes, such as after a recalculation or a drill in the grid, the
        /// chart bound to it is rebuilt from the new rows.
        /// </summary>
        private void dataCubeViewXSlice_ListChanged(object sender, ListChangedEventArgs e)
        {
            chartViewerXSlice.Reload();
        }

        private void dataCubeViewYSlice_ListChanged(object sender, ListChangedEventArgs e)
        {
            chartViewerYSlice.Reload();
        }
    }
}
