/*
 * Loads sales rows into a data set and shows them in a data cube grid whose style sheet and
 * painter the user can switch. The rows pass from the Sales table through two chained binding
 * sources into the cube, and the grid reads the cube. OnLoad sets the order: it localizes the
 * text, connects and fills the table, fills the style list, builds the painters, and then tells
 * the cube its data changed. The style list handler puts the chosen style sheet on the cube and
 * refreshes the grid. Each radio handler gives the grid one of the cached painters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Jet.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarteTo.Examples.Olap.Controls;
using GarteTo.Framework.Localization;
using GarteTo.Olap;
using ComponentFactory.Krypton.Toolkit;
using GarteTo.Olap.Windows.Forms;
using DataCubeGrid = GarteTo.Examples.Olap.Controls.DataCubeGrid;

namespace GarteTo.Examples.Olap.Styles
{
    public class StylesControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable. 
        /// </summary> 
        System.ComponentModel.IContainer components;

        #region Nested types.

        /// <summary>
        /// Pairs a display name with a style sheet, so the list box shows the name through ToString
        /// while the selection handler reads Value.
        /// </summary>
        class NamedValue
        {
            string name;
            object value;

            public string Name
            {
                get
                {
                    return this.name;
                }
            }

            public object Value
            {
                get
                {
                    return this.value;
                }
            }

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

        #endregion

        private KryptonGroupBox groupBox1;
        private KryptonListBox stylesListBox;
        private DataSet northWindDataSet;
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
        private DataCube salesDataCube;
        private KryptonGroupBox groupBox3;
        private KryptonGroupBox groupBox4;
        private DataCubeGrid dataCubeGrid1;
        private OleDbConnection connection;
        private KryptonRadioButton officePainterRadio;
        private KryptonRadioButton xpPainterRadio;
        private KryptonRadioButton radioButton1;
        private KryptonRadioButton profPainterRadioButton;
        private LocalizationProvider lp;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private BindingSource salesBindingSource;
        private BindingSource bindingSource1;

        /// <summary>
        /// Created once in InitPainter and reused, so switching painters back and forth never
        /// builds a new instance.
        /// </summary>
        private Painter officePainter = null;
        private Painter xpPainter = null;
        private Painter smoothPainter = null;
        private Painter professionalPainter = null;

        /// <summary> 
        /// Constructor 
        /// </summary> 
        public StylesControl()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used. 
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
        /// This method is required in order to support a designers functionality. 
        /// Don't attempt to modify the contents of this method. 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StylesControl));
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
            this.groupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.stylesListBox = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.groupBox3 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.profPainterRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.xpPainterRadio = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.officePainterRadio = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.northWindDataSet = new System.Data.DataSet();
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
            this.salesDataCube = new GarteTo.Olap.DataCube();
            this.groupBox4 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
            this.lp = new GarteTo.Framework.Localization.LocalizationProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Panel.Controls.Add(this.stylesListBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.groupBox1.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lp.SetLocalization(this.groupBox1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "Styles", "Text", "Styles")}));
            this.groupBox1.Location = new System.Drawing.Point(3, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(135, 232);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Styles";
            // 
            // stylesListBox
            // 
            this.stylesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.stylesListBox, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            this.stylesListBox.Location = new System.Drawing.Point(3, 16);
            this.stylesListBox.Name = "stylesListBox";
            this.stylesListBox.Size = new System.Drawing.Size(129, 212);
            this.stylesListBox.TabIndex = 0;
            this.stylesListBox.SelectedIndexChanged += new System.EventHandler(this.stylesListBox_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Panel.Controls.Add(this.tableLayoutPanel2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.groupBox3.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lp.SetLocalization(this.groupBox3, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "Painter", "Text", "Painter")}));
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(135, 115);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Painter";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.profPainterRadioButton, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.xpPainterRadio, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.radioButton1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.officePainterRadio, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.tableLayoutPanel2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(129, 96);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // profPainterRadioButton
            // 
            this.profPainterRadioButton.AutoSize = true;
            this.lp.SetLocalization(this.profPainterRadioButton, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "ProfessionalPainter", "Text", "Professional painter")}));
            this.profPainterRadioButton.Location = new System.Drawing.Point(3, 3);
            this.profPainterRadioButton.Name = "profPainterRadioButton";
            this.profPainterRadioButton.Size = new System.Drawing.Size(123, 18);
            this.profPainterRadioButton.TabIndex = 3;
            this.profPainterRadioButton.Text = "Professional painter";
            this.profPainterRadioButton.CheckedChanged += new System.EventHandler(this.profPainterRadioButton_CheckedChanged);
            // 
            // xpPainterRadio
            // 
            this.xpPainterRadio.AutoSize = true;
            this.lp.SetLocalization(this.xpPainterRadio, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "XPPainter", "Text", "XP painter")}));
            this.xpPainterRadio.Location = new System.Drawing.Point(3, 75);
            this.xpPainterRadio.Name = "xpPainterRadio";
            this.xpPainterRadio.Size = new System.Drawing.Size(80, 18);
            this.xpPainterRadio.TabIndex = 1;
            this.xpPainterRadio.Text = "XP painter";
            this.xpPainterRadio.CheckedChanged += new System.EventHandler(this.xpPainterRadio_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.lp.SetLocalization(this.radioButton1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "SmoothPainter", "Text", "Smooth painter")}));
            this.radioButton1.Location = new System.Drawing.Point(3, 51);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(102, 18);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.Text = "Smooth painter";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // officePainterRadio
            // 
            this.officePainterRadio.AutoSize = true;
            this.lp.SetLocalization(this.officePainterRadio, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "OfficePainter", "Text", "Office painter")}));
            this.officePainterRadio.Location = new System.Drawing.Point(3, 27);
            this.officePainterRadio.Name = "officePainterRadio";
            this.officePainterRadio.Size = new System.Drawing.Size(94, 18);
            this.officePainterRadio.TabIndex = 0;
            this.officePainterRadio.Text = "Office painter";
            this.officePainterRadio.CheckedChanged += new System.EventHandler(this.officePainterRadio_CheckedChanged);
            // 
            // northWindDataSet
            // 
            this.northWindDataSet.DataSetName = "NewDataSet";
            this.northWindDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.northWindDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.salesDataTable});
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
            // salesAdapter
            // 
            this.lp.SetLocalization(this.salesAdapter, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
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
            this.lp.SetLocalization(this.oleDbSelectCommand1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // connection
            // 
            this.lp.SetLocalization(this.connection, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // salesDataCube
            // 
            this.salesDataCube.Caption = "Sales";
            this.salesDataCube.DataSource = this.salesBindingSource;
            this.salesDataCube.Layout = resources.GetString("salesDataCube.Layout");
            this.lp.SetLocalization(this.salesDataCube, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            this.salesDataCube.StringRegKey = "{REGISTRATION_KEY_PLACEHOLDER}";
            cellStyle1.BackColor = System.Drawing.Color.Teal;
            styleSheet1.ActiveCellStyle = cellStyle1;
            cellBorder1.HorizontalLineColor = System.Drawing.Color.DarkGray;
            cellBorder1.VerticalLineColor = System.Drawing.Color.DarkGray;
            styleSheet1.DimensionBorder = cellBorder1;
            cellStyle2.BackColor = System.Drawing.Color.Azure;
            cellStyle2.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.EvenRowFactStyle = cellStyle2;
            cellBorder2.HorizontalLineColor = System.Drawing.Color.Gainsboro;
            cellBorder2.VerticalLineColor = System.Drawing.Color.Gainsboro;
            styleSheet1.FactBorder = cellBorder2;
            cellStyle3.BackColor = System.Drawing.Color.DarkCyan;
            cellStyle3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            styleSheet1.FieldCaptionStyle = cellStyle3;
            cellStyle4.BackColor = System.Drawing.Color.PowderBlue;
            cellStyle4.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.GroupTotalStyle = cellStyle4;
            cellStyle5.BackColor = System.Drawing.Color.Teal;
            cellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            styleSheet1.MainTotalStyle = cellStyle5;
            styleSheet1.Name = "Professional 3";
            styleSheet1.OddRowFactStyle = cellStyle6;
            cellStyle7.BackColor = System.Drawing.Color.DarkSlateGray;
            cellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            cellStyle7.ForeColor = System.Drawing.Color.White;
            styleSheet1.TableCaptionStyle = cellStyle7;
            cellStyle8.BackColor = System.Drawing.Color.MediumTurquoise;
            cellStyle8.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.TotalStyle = cellStyle8;
            cellStyle9.BackColor = System.Drawing.Color.CadetBlue;
            cellStyle9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            cellStyle9.ForeColor = System.Drawing.Color.White;
            styleSheet1.XDimensionStyle = cellStyle9;
            cellStyle10.BackColor = System.Drawing.Color.CadetBlue;
            cellStyle10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            cellStyle10.ForeColor = System.Drawing.Color.White;
            styleSheet1.YDimensionStyle = cellStyle10;
            this.salesDataCube.StyleSheet = styleSheet1;
            // 
            // groupBox4
            // 
            this.groupBox4.Panel.Controls.Add(this.dataCubeGrid1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.groupBox4.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lp.SetLocalization(this.groupBox4, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            this.groupBox4.Location = new System.Drawing.Point(144, 3);
            this.groupBox4.Name = "groupBox4";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox4, 2);
            this.groupBox4.Size = new System.Drawing.Size(405, 353);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            // 
            // dataCubeGrid1
            // 
            this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.dataCubeGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            this.dataCubeGrid1.Location = new System.Drawing.Point(3, 16);
            this.dataCubeGrid1.Name = "dataCubeGrid1";
            this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
            this.dataCubeGrid1.Size = new System.Drawing.Size(399, 334);
            this.dataCubeGrid1.Source = this.salesDataCube;
            this.dataCubeGrid1.TabIndex = 0;
            // 
            // lp
            // 
            this.lp.SetLocalization(this.lp, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.tableLayoutPanel1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(552, 352);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.northWindDataSet;
            this.lp.SetLocalization(this.bindingSource1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            this.bindingSource1.Position = 0;
            // 
            // salesBindingSource
            // 
            this.salesBindingSource.DataMember = "Sales";
            this.salesBindingSource.DataSource = this.bindingSource1;
            this.lp.SetLocalization(this.salesBindingSource, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // StylesControl
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.lp.SetLocalization(this, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            }));
            this.Name = "StylesControl";
            this.Size = new System.Drawing.Size(552, 352);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Adds one list item per style sheet from GetStyles. Setting SelectedIndex to 0 raises
        /// SelectedIndexChanged, which applies that sheet to the cube, so GetStyles must return at
        /// least one sheet.
        /// </summary>
        void InitStyles()
        {
            StyleSheet[] styles = StyleSheet.GetStyles();
            foreach (StyleSheet s in styles)
                stylesListBox.Items.Add(new NamedValue(s.Name, s));

            stylesListBox.SelectedIndex = 0;
            // Sorting is switched on after the first selection, so the sheet first applied is the
            // first one in GetStyles order, not the first alphabetically.
            stylesListBox.Sorted = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lp.Localize();
            // The designer leaves the connection string unset, so it must be assigned here before
            // Fill opens the connection.
            connection.ConnectionString = Utilites.GetNorthWindConnectionString();
            // The rows land in the seven-column Sales table, where Quantity and UnitPrice are
            // typed as double.
            salesAdapter.Fill(this.northWindDataSet, "Sales");
            InitStyles();
            InitPainter();
            // Runs after the fill and the style and painter setup, so the cube rebuilds once from
            // the loaded rows.
            salesDataCube.RaiseDataCubeChanged();
        }

        /// <summary>
        /// Builds all four painters before checking a radio, so the Office handler finds its
        /// painter ready.
        /// </summary>
        private void InitPainter()
        {
            officePainter = new OfficePainter();
            xpPainter = new XPPainter();
            smoothPainter = new SmoothPainter();
            professionalPainter = new ProfessionalPainter();

            officePainterRadio.Checked = true;
        }
        
        private void stylesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reads the selected item's Value as a style sheet and hands it to the cube, which
            // also feeds the grid.
            salesDataCube.StyleSheet = (stylesListBox.Items[stylesListBox.SelectedIndex] as NamedValue).Value as StyleSheet;
            // The grid is refreshed by hand so the new colours and fonts show at once.
            dataCubeGrid1.RefreshDataCubeGrid();
        }

        private void officePainterRadio_CheckedChanged(object sender, System.EventArgs e)
        {           
            // This handler and the three below only swap which cached painter the grid draws with.
            this.dataCubeGrid1.Painter = officePainter;
        }

        private void xpPainterRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            this.dataCubeGrid1.Painter = xpPainter;
        }

        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.dataCubeGrid1.Painter = smoothPainter;
        }

        private void profPainterRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            this.dataCubeGrid1.Painter = professionalPainter;
        }
    }
}
