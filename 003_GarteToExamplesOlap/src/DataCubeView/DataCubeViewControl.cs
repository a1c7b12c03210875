/*
 * A WinForms control that loads sales rows from an OLE DB query into a DataTable and feeds them to
 * a DataCube. The cube reads the table through two chained BindingSources. Its full result is
 * drawn in the upper cube grid, and a DataCubeView shows a slice of it in the lower DataGrid. Two
 * radio buttons choose which dimension that slice follows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jet.OleDb;
using GarteTo.Olap;

namespace GarteTo.Examples.Olap.DataCubeView
{
    public class DataCubeViewControl : UserControl
    {
        /// <summary>
        /// Feeds both dataCubeGrid1 and dataCubeView, so both refresh from the same loaded rows.
        /// </summary>
        private DataCube salesDataCube;
        private Jet.OleDb.OleDbDataAdapter salesAdapter;
        private Jet.OleDb.OleDbCommand selectCommand;
        private Jet.OleDb.OleDbConnection salesConnection;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox1;
        private System.Windows.Forms.Splitter splitter1;
        private GarteTo.Examples.Olap.Controls.DataCubeGrid dataCubeGrid1;
        private GarteTo.Olap.DataCubeView dataCubeView;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton xDimensionRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton yDimensionRadioButton;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable sales;
        private System.Data.DataColumn categoryNameColumn;
        private System.Data.DataColumn productNameColumn;
        private System.Data.DataColumn quantityColumn;
        private System.Data.DataColumn unitPriceColumn;
        private System.Data.DataColumn discountColumn;
        private System.Data.DataColumn companyNameColumn;
        private System.Data.DataColumn orderDateColumn;
        private GarteTo.Framework.Localization.LocalizationProvider lp;
        private TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingSource salesBindingSource;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.ComponentModel.IContainer components;

        public DataCubeViewControl()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCubeViewControl));
            GarteTo.Olap.StyleSheet styleSheet10 = new GarteTo.Olap.StyleSheet();
            GarteTo.Olap.CellStyle cellStyle63 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellBorder cellBorder9 = new GarteTo.Olap.CellBorder();
            GarteTo.Olap.CellStyle cellStyle64 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellBorder cellBorder10 = new GarteTo.Olap.CellBorder();
            GarteTo.Olap.CellStyle cellStyle65 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle66 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle67 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle68 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle69 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle70 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle71 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle72 = new GarteTo.Olap.CellStyle();
            this.salesDataCube = new GarteTo.Olap.DataCube();
            this.sales = new System.Data.DataTable();
            this.categoryNameColumn = new System.Data.DataColumn();
            this.productNameColumn = new System.Data.DataColumn();
            this.quantityColumn = new System.Data.DataColumn();
            this.unitPriceColumn = new System.Data.DataColumn();
            this.discountColumn = new System.Data.DataColumn();
            this.companyNameColumn = new System.Data.DataColumn();
            this.orderDateColumn = new System.Data.DataColumn();
            this.salesAdapter = new Jet.OleDb.OleDbDataAdapter();
            this.selectCommand = new Jet.OleDb.OleDbCommand();
            this.salesConnection = new Jet.OleDb.OleDbConnection();
            this.groupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.dataCubeView = new GarteTo.Olap.DataCubeView(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.xDimensionRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.yDimensionRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
            this.dataSet = new System.Data.DataSet();
            this.lp = new GarteTo.Framework.Localization.LocalizationProvider(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // salesDataCube
            // 
            this.salesDataCube.Caption = "Sales";
            this.salesDataCube.DataSource = this.salesBindingSource;
            this.salesDataCube.Layout = resources.GetString("salesDataCube.Layout");
            this.lp.SetLocalization(this.salesDataCube, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.salesDataCube.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAAB8AACKAAB7AAB7AA}";
            cellStyle63.BackColor = System.Drawing.Color.Black;
            cellStyle63.ForeColor = System.Drawing.Color.White;
            styleSheet10.ActiveCellStyle = cellStyle63;
            cellBorder9.HorizontalLineColor = System.Drawing.Color.SlateGray;
            cellBorder9.VerticalLineColor = System.Drawing.Color.SlateGray;
            styleSheet10.DimensionBorder = cellBorder9;
            cellStyle64.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet10.EvenRowFactStyle = cellStyle64;
            styleSheet10.FactBorder = cellBorder10;
            cellStyle65.BackColor = System.Drawing.Color.Blue;
            cellStyle65.Font = new System.Drawing.Font("Arial", 10F);
            cellStyle65.ForeColor = System.Drawing.Color.White;
            styleSheet10.FieldCaptionStyle = cellStyle65;
            cellStyle66.BackColor = System.Drawing.Color.LightSkyBlue;
            cellStyle66.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet10.GroupTotalStyle = cellStyle66;
            cellStyle67.BackColor = System.Drawing.Color.Blue;
            cellStyle67.Font = new System.Drawing.Font("Arial", 10F);
            cellStyle67.ForeColor = System.Drawing.Color.LightGray;
            styleSheet10.MainTotalStyle = cellStyle67;
            styleSheet10.Name = "Style4";
            cellStyle68.BackColor = System.Drawing.Color.LightBlue;
            styleSheet10.OddRowFactStyle = cellStyle68;
            cellStyle69.BackColor = System.Drawing.Color.Blue;
            cellStyle69.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            cellStyle69.ForeColor = System.Drawing.Color.White;
            styleSheet10.TableCaptionStyle = cellStyle69;
            cellStyle70.BackColor = System.Drawing.Color.DodgerBlue;
            cellStyle70.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet10.TotalStyle = cellStyle70;
            cellStyle71.BackColor = System.Drawing.Color.DarkGray;
            cellStyle71.Font = new System.Drawing.Font("Arial", 10F);
            cellStyle71.ProgressBarColor = System.Drawing.Color.Silver;
            styleSheet10.XDimensionStyle = cellStyle71;
            cellStyle72.BackColor = System.Drawing.Color.DarkGray;
            cellStyle72.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet10.YDimensionStyle = cellStyle72;
            this.salesDataCube.StyleSheet = styleSheet10;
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
            // salesAdapter
            // 
            this.lp.SetLocalization(this.salesAdapter, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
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
            this.lp.SetLocalization(this.selectCommand, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.lp.SetLocalization(this.salesConnection, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            // 
            // groupBox1
            // 
            this.groupBox1.Panel.Controls.Add(this.dataGrid1);
            this.groupBox1.Panel.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabStandardProfile;
            this.groupBox1.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.lp.SetLocalization(this.groupBox1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {
                        new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "DataSlice", "Text", "Data slice")})));
            this.groupBox1.Location = new System.Drawing.Point(0, 328);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(816, 224);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data slice";
            // 
            // dataGrid1
            // 
            this.dataGrid1.DataMember = "";
            this.dataGrid1.DataSource = this.dataCubeView;
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.FlatMode = true;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.lp.SetLocalization(this.dataGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.dataGrid1.Location = new System.Drawing.Point(3, 40);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(810, 181);
            this.dataGrid1.TabIndex = 2;
            // 
            // dataCubeView
            // 
            this.dataCubeView.DataCube = this.salesDataCube;
            this.lp.SetLocalization(this.dataCubeView, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.dataCubeView.PrimaryDimension = GarteTo.Olap.ViewDimension.XDimension;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lp.SetLocalization(this.panel1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(810, 24);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.xDimensionRadioButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.yDimensionRadioButton, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.tableLayoutPanel1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(810, 24);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // xDimensionRadioButton
            // 
            this.xDimensionRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.xDimensionRadioButton.AutoSize = true;
            this.xDimensionRadioButton.Checked = true;
            this.lp.SetLocalization(this.xDimensionRadioButton, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {
                        new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "XDimension", "Text", "X Dimension")})));
            this.xDimensionRadioButton.Location = new System.Drawing.Point(3, 3);
            this.xDimensionRadioButton.Name = "xDimensionRadioButton";
            this.xDimensionRadioButton.Size = new System.Drawing.Size(90, 18);
            this.xDimensionRadioButton.TabIndex = 0;
            this.xDimensionRadioButton.TabStop = true;
            this.xDimensionRadioButton.Text = "X Dimension";
            this.xDimensionRadioButton.CheckedChanged += new System.EventHandler(this.xDimensionRadioButton_CheckedChanged);
            // 
            // yDimensionRadioButton
            // 
            this.yDimensionRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.yDimensionRadioButton.AutoSize = true;
            this.lp.SetLocalization(this.yDimensionRadioButton, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {
                        new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "YDimension", "Text", "Y Dimension")})));
            this.yDimensionRadioButton.Location = new System.Drawing.Point(99, 3);
            this.yDimensionRadioButton.Name = "yDimensionRadioButton";
            this.yDimensionRadioButton.Size = new System.Drawing.Size(90, 18);
            this.yDimensionRadioButton.TabIndex = 1;
            this.yDimensionRadioButton.Text = "Y Dimension";
            this.yDimensionRadioButton.CheckedChanged += new System.EventHandler(this.xDimensionRadioButton_CheckedChanged);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lp.SetLocalization(this.splitter1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.splitter1.Location = new System.Drawing.Point(0, 325);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(816, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // dataCubeGrid1
            // 
            this.dataCubeGrid1.CalculationMode = GarteTo.Olap.Windows.Forms.CalculationMode.Calculate;
            this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.dataCubeGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.dataCubeGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataCubeGrid1.Name = "dataCubeGrid1";
            this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
            this.dataCubeGrid1.Size = new System.Drawing.Size(816, 325);
            this.dataCubeGrid1.Source = this.salesDataCube;
            this.dataCubeGrid1.TabIndex = 3;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.sales});
            // 
            // lp
            // 
            this.lp.SetLocalization(this.lp, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.dataSet;
            this.lp.SetLocalization(this.bindingSource1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.bindingSource1.Position = 0;
            // 
            // salesBindingSource
            // 
            this.salesBindingSource.DataMember = "Sales";
            this.salesBindingSource.DataSource = this.bindingSource1;
            this.lp.SetLocalization(this.salesBindingSource, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            // 
            // DataCubeViewControl
            // 
            this.Controls.Add(this.dataCubeGrid1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.groupBox1);
            this.lp.SetLocalization(this, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.ArrayList(new GarteTo.Framework.Localization.LocalizationBind[] {})));
            this.Name = "DataCubeViewControl";
            this.Size = new System.Drawing.Size(816, 552);
            ((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lp.Localize();

            // The connection string is set here, at run time, rather than in InitializeComponent,
            // and it must be set before Fill opens the connection.
            this.salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
            this.salesAdapter.Fill(dataSet, "Sales");
            // Fill only changes the DataTable, so the cube is told explicitly that its source data
            // has changed.
            this.salesDataCube.RaiseDataCubeChanged();
        }

        /// <summary>
        /// Both radio buttons share this handler, and it fires for the button being unchecked as
        /// well as the one being checked. Because it reads only xDimensionRadioButton.Checked, both
        /// calls set the same dimension.
        /// </summary>
        private void xDimensionRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            dataCubeView.PrimaryDimension = xDimensionRadioButton.Checked ? 
                ViewDimension.XDimension : ViewDimension.YDimension;
        }
    }
}
