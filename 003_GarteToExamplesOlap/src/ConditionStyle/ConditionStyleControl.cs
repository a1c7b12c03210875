/*
 * Loads sales rows through an OLE DB adapter into a DataSet table, passes them through two chained
 * binding sources into a data cube, and shows that cube in a grid. As the grid draws a cell, its
 * DrawCell handler reads the cell's value from the cube. A numeric value above the spin-box limit
 * gets the fact style. A non-numeric value whose text starts with the text-box string, ignoring
 * case, gets the dimension style. Changing either condition, or editing either style in a modal
 * dialog, refreshes the grid so cells are drawn again. Data exists only after OnLoad sets the
 * connection string, fills the table and notifies the cube.
 */
using System;
using System.Data;
using Jet.OleDb;
using System.Windows.Forms;
using GarteTo.Examples.Olap.Controls;
using GarteTo.Olap;

namespace GarteTo.Examples.Olap.ConditionStyle
{
    /// <summary>
    /// Represents a control for the viewing the condition style sample.
    /// </summary>
    /// <remarks>This sample shows how to change style of grid cells using condition style.</remarks>
    public class ConditionStyleControl : UserControl
    {
        /// <summary>
        /// Creates new instance of <see cref="ConditionStyleControl"/>.
        /// </summary>
        public ConditionStyleControl()
        {
            // Builds the controls and wires the handlers; no data is read until OnLoad.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the binding sources and the localization provider created with
            // it, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionStyleControl));
            GarteTo.Olap.StyleSheet styleSheet1 = new GarteTo.Olap.StyleSheet();
            GarteTo.Olap.CellStyle activeCellStyle1 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellBorder dimensionBorder1 = new GarteTo.Olap.CellBorder();
            GarteTo.Olap.CellStyle evenRowFactStyle1 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellBorder factBorder1 = new GarteTo.Olap.CellBorder();
            GarteTo.Olap.CellStyle fieldCaptionStyle1 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle groupTotalStyle1 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle mainTotalStyle1 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle oddRowFactStyle1 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle tableCaptionStyle1 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle totalStyle1 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle xDimensionStyle1 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle yDimensionStyle1 = new GarteTo.Olap.CellStyle();

            this.salesDataCube = new GarteTo.Olap.DataCube();
            this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.northWindDataSet = new System.Data.DataSet();
            this.salesDataTable = new System.Data.DataTable();
            this.categoryNameSalesDataColumn = new System.Data.DataColumn();
            this.productNameSalesDataColumn = new System.Data.DataColumn();
            this.companyNameSalesdataColumn = new System.Data.DataColumn();
            this.citySalesDataColumn = new System.Data.DataColumn();
            this.countrySalesDataColumn = new System.Data.DataColumn();
            this.quantitySalesDataColumn = new System.Data.DataColumn();
            this.unitPriceSalesDataColumn = new System.Data.DataColumn();
            this.salesConnection = new Jet.OleDb.OleDbConnection();
            this.factLimitNumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.dimensionStringTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.changeFactStylebutton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupBox2 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.changeStyleDimensionbutton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
            this.salesAdapter = new Jet.OleDb.OleDbDataAdapter();
            this.oleDbSelectCommand1 = new Jet.OleDb.OleDbCommand();
            this.lp = new GarteTo.Framework.Localization.LocalizationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // salesDataCube
            // 
            this.salesDataCube.Caption = "Sales";
            this.salesDataCube.DataSource = this.salesBindingSource;
            this.salesDataCube.Layout = resources.GetString("salesDataCube.Layout");
            this.lp.SetLocalization(this.salesDataCube, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.salesDataCube.StringRegKey = "{STRING-REG-KEY}";
            activeCellStyle1.BackColor = System.Drawing.Color.Teal;
            styleSheet1.ActiveCellStyle = activeCellStyle1;
            dimensionBorder1.HorizontalLineColor = System.Drawing.Color.DarkGray;
            dimensionBorder1.VerticalLineColor = System.Drawing.Color.DarkGray;
            styleSheet1.DimensionBorder = dimensionBorder1;
            evenRowFactStyle1.BackColor = System.Drawing.Color.Azure;
            evenRowFactStyle1.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.EvenRowFactStyle = evenRowFactStyle1;
            factBorder1.HorizontalLineColor = System.Drawing.Color.Gainsboro;
            factBorder1.VerticalLineColor = System.Drawing.Color.Gainsboro;
            styleSheet1.FactBorder = factBorder1;
            fieldCaptionStyle1.BackColor = System.Drawing.Color.DarkCyan;
            fieldCaptionStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            styleSheet1.FieldCaptionStyle = fieldCaptionStyle1;
            groupTotalStyle1.BackColor = System.Drawing.Color.PowderBlue;
            groupTotalStyle1.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.GroupTotalStyle = groupTotalStyle1;
            mainTotalStyle1.BackColor = System.Drawing.Color.Teal;
            mainTotalStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            styleSheet1.MainTotalStyle = mainTotalStyle1;
            styleSheet1.Name = "Professional 3";
            styleSheet1.OddRowFactStyle = oddRowFactStyle1;
            tableCaptionStyle1.BackColor = System.Drawing.Color.DarkSlateGray;
            tableCaptionStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            tableCaptionStyle1.ForeColor = System.Drawing.Color.White;
            styleSheet1.TableCaptionStyle = tableCaptionStyle1;
            totalStyle1.BackColor = System.Drawing.Color.MediumTurquoise;
            totalStyle1.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.TotalStyle = totalStyle1;
            xDimensionStyle1.BackColor = System.Drawing.Color.CadetBlue;
            xDimensionStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            xDimensionStyle1.ForeColor = System.Drawing.Color.White;
            styleSheet1.XDimensionStyle = xDimensionStyle1;
            yDimensionStyle1.BackColor = System.Drawing.Color.CadetBlue;
            yDimensionStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            yDimensionStyle1.ForeColor = System.Drawing.Color.White;
            styleSheet1.YDimensionStyle = yDimensionStyle1;
            this.salesDataCube.StyleSheet = styleSheet1;
            // 
            // salesBindingSource
            // 
            this.salesBindingSource.DataMember = "Sales";
            this.salesBindingSource.DataSource = this.bindingSource1;
            this.lp.SetLocalization(this.salesBindingSource, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.northWindDataSet;
            this.lp.SetLocalization(this.bindingSource1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.bindingSource1.Position = 0;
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
            // salesConnection
            // 
            this.lp.SetLocalization(this.salesConnection, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // factLimitNumericUpDown
            // 
            this.factLimitNumericUpDown.AutoSize = true;
            this.factLimitNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lp.SetLocalization(this.factLimitNumericUpDown, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.factLimitNumericUpDown.Location = new System.Drawing.Point(78, 3);
            this.factLimitNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.factLimitNumericUpDown.Name = "factLimitNumericUpDown";
            this.factLimitNumericUpDown.Size = new System.Drawing.Size(63, 20);
            this.factLimitNumericUpDown.TabIndex = 1;
            this.factLimitNumericUpDown.Value = new decimal(new int[] {
            700,
            0,
            0,
            0});
            this.factLimitNumericUpDown.ValueChanged += new EventHandler(this.ConditionChange);
            // 
            // dimensionStringTextBox
            // 
            this.dimensionStringTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lp.SetLocalization(this.dimensionStringTextBox, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.dimensionStringTextBox.Location = new System.Drawing.Point(78, 4);
            this.dimensionStringTextBox.Name = "dimensionStringTextBox";
            this.dimensionStringTextBox.Size = new System.Drawing.Size(114, 20);
            this.dimensionStringTextBox.TabIndex = 1;
            this.dimensionStringTextBox.Text = "C";
            this.dimensionStringTextBox.TextChanged += new EventHandler(this.ConditionChange);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.lp.SetLocalization(this.label1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
			new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "GreaterThan:", "Text", "Greater than:")}));
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Greater than:";
            this.label1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.lp.SetLocalization(this.label2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
			new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "StartingFrom", "Text", "Starting from:")}));
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Starting from:";
            this.label2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // 
            // changeFactStylebutton
            // 
            this.changeFactStylebutton.AutoSize = true;
            this.changeFactStylebutton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lp.SetLocalization(this.changeFactStylebutton, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
			new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "ChangeStyle", "Text", "Change style")}));
            this.changeFactStylebutton.Location = new System.Drawing.Point(147, 3);
            this.changeFactStylebutton.MinimumSize = new System.Drawing.Size(75, 22);
            this.changeFactStylebutton.Name = "changeFactStylebutton";
            this.changeFactStylebutton.Size = new System.Drawing.Size(82, 22);
            this.changeFactStylebutton.TabIndex = 2;
            this.changeFactStylebutton.Text = "Change style";
            this.changeFactStylebutton.Click += new EventHandler(this.changeFactStylebutton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Panel.Controls.Add(this.tableLayoutPanel2);
            this.groupBox2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabStandardProfile;
            this.groupBox2.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.lp.SetLocalization(this.groupBox2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
			new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "FactConditionStyle", "Text", "Fact condition style")}));
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(238, 47);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fact condition style";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.changeFactStylebutton, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.factLimitNumericUpDown, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.tableLayoutPanel2, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(232, 28);
            this.tableLayoutPanel2.TabIndex = 2;

            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Panel.Controls.Add(this.tableLayoutPanel1);
            this.groupBox3.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabStandardProfile;
            this.groupBox3.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.lp.SetLocalization(this.groupBox3, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
			new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "DimensionConditionStyle", "Text", "Dimension condition style")}));
            this.groupBox3.Location = new System.Drawing.Point(247, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(289, 47);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dimension condition style";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.changeStyleDimensionbutton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dimensionStringTextBox, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.tableLayoutPanel1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(283, 28);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // changeStyleDimensionbutton
            // 
            this.changeStyleDimensionbutton.AutoSize = true;
            this.changeStyleDimensionbutton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lp.SetLocalization(this.changeStyleDimensionbutton, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
			new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "ChangeStyle", "Text", "Change style")}));
            this.changeStyleDimensionbutton.Location = new System.Drawing.Point(198, 3);
            this.changeStyleDimensionbutton.MinimumSize = new System.Drawing.Size(75, 22);
            this.changeStyleDimensionbutton.Name = "changeStyleDimensionbutton";
            this.changeStyleDimensionbutton.Size = new System.Drawing.Size(82, 22);
            this.changeStyleDimensionbutton.TabIndex = 2;
            this.changeStyleDimensionbutton.Text = "Change style";
            this.changeStyleDimensionbutton.Click += new EventHandler(this.changeStyleDimensionbutton_Click);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lp.SetLocalization(this.panel1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(672, 53);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox3, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.tableLayoutPanel3, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(672, 53);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // dataCubeGrid1
            // 
            this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.dataCubeGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.dataCubeGrid1.Location = new System.Drawing.Point(0, 53);
            this.dataCubeGrid1.Name = "dataCubeGrid1";
            this.dataCubeGrid1.Size = new System.Drawing.Size(672, 315);
            this.dataCubeGrid1.Source = this.salesDataCube;
            this.dataCubeGrid1.TabIndex = 1;
            this.dataCubeGrid1.DrawCell += new DrawCellEventHandler(this.dataCubeGrid1_DrawCell);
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
            this.oleDbSelectCommand1.Connection = this.salesConnection;
            this.lp.SetLocalization(this.oleDbSelectCommand1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // lp
            // 
            this.lp.SetLocalization(this.lp, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // ConditionStyleControl
            // 
            this.Controls.Add(this.dataCubeGrid1);
            this.Controls.Add(this.panel1);
            this.lp.SetLocalization(this, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.Name = "ConditionStyleControl";
            this.Size = new System.Drawing.Size(672, 368);
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Feeds the grid and answers the per-cell value lookups made in DrawCell.
        /// </summary>
        private GarteTo.Olap.DataCube salesDataCube;
        private Jet.OleDb.OleDbConnection salesConnection;
        /// <summary>
        /// Holds the fact threshold, read on every cell draw; it starts at 700, steps by 100 and is
        /// capped at 100000.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown factLimitNumericUpDown;
        /// <summary>
        /// Holds the prefix matched against non-numeric values; it starts as "C".
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox dimensionStringTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton changeFactStylebutton;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton changeStyleDimensionbutton;
        private System.Windows.Forms.Panel panel1;
        private GarteTo.Examples.Olap.Controls.DataCubeGrid dataCubeGrid1;
        private OleDbDataAdapter salesAdapter;
        private OleDbCommand oleDbSelectCommand1;
        private DataSet northWindDataSet;
        private DataTable salesDataTable;
        private DataColumn categoryNameSalesDataColumn;
        private DataColumn productNameSalesDataColumn;
        private DataColumn companyNameSalesdataColumn;
        private DataColumn citySalesDataColumn;
        private DataColumn countrySalesDataColumn;
        private DataColumn quantitySalesDataColumn;
        private DataColumn unitPriceSalesDataColumn;
        private GarteTo.Framework.Localization.LocalizationProvider lp;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Exposes the Sales table of the data set, reached through bindingSource1, to the cube.
        /// </summary>
        private BindingSource salesBindingSource;
        private BindingSource bindingSource1;

        private System.ComponentModel.IContainer components;

        // Факт, значение которого превышают условие
        private GarteTo.Olap.CellStyle factCellStyle = new GarteTo.Olap.CellStyle(System.Drawing.Color.Red, System.Drawing.Color.Black);
        // Измерение, уровень которого начинается с определённого значения
        private GarteTo.Olap.CellStyle dimensionCellStyle = new GarteTo.Olap.CellStyle(System.Drawing.Color.Green, System.Drawing.Color.Black);

        /// <summary>
        /// Локализует элемент, загружает данные и настраивает шрифты стилей.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Applies the localized texts before the data is loaded.
            lp.Localize();
            // Загружаем данные
            salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
            // Rows go into the table named Sales, which salesBindingSource selects as its
            // DataMember.
            salesAdapter.Fill(northWindDataSet, "Sales");

            // Derives bold and italic fonts from each style's current font so the highlighted
            // cells stand out.
            factCellStyle.Font = new System.Drawing.Font(factCellStyle.Font, System.Drawing.FontStyle.Bold);
            dimensionCellStyle.Font = new System.Drawing.Font(dimensionCellStyle.Font, System.Drawing.FontStyle.Italic);

            // Tells the cube its source rows have changed, so it rebuilds from the freshly filled
            // table.
            salesDataCube.RaiseDataCubeChanged();
        }

        /// <summary>
        /// Вызывает диалоговое окно для редактирования стиля отображения данных.
        /// </summary>
        /// <param name="cellStyle">Стиль, который будет отображён в диалоговом окне.</param>
        /// <returns>Измененный стиль.</returns>
        private GarteTo.Olap.CellStyle EditCellStyle(GarteTo.Olap.CellStyle cellStyle)
        {
            // Defaults to the incoming style, so a cancelled dialog returns it unchanged.
            GarteTo.Olap.CellStyle result = cellStyle;
            using (CellStyleEditorForm cForm = new CellStyleEditorForm())
            {
                cForm.CellStyle = cellStyle;
                if (cForm.ShowDialog() == DialogResult.OK){
                    // Only an OK result replaces the style with the one the dialog holds.
                    result = cForm.CellStyle;
                }
            }
            return result;
        }

        /// <summary>
        /// Вызывает диалоговое окно с настройками стиля факта.
        /// </summary>
        private void changeFactStylebutton_Click(object sender, EventArgs e)
        {
            // DrawCell reads this field, so the refresh applies the returned style.
            factCellStyle = EditCellStyle(this.factCellStyle);
            dataCubeGrid1.RefreshDataCubeGrid();
        }

        /// <summary>
        /// Вызывает диалоговое окно с настройками стиля измерения.
        /// </summary>
        private void changeStyleDimensionbutton_Click(object sender, EventArgs e)
        {
            // Reassigned for the same reason as the fact style, then redrawn.
            dimensionCellStyle = EditCellStyle(this.dimensionCellStyle);
            dataCubeGrid1.RefreshDataCubeGrid();
        }

        /// <summary>
        /// Перерисовывает таблицу, при изменении условия.
        /// </summary>
        private void ConditionChange(object sender, EventArgs e)
        {
            // Both the spin box and the text box route here, so each keystroke or step redraws the
            // grid.
            dataCubeGrid1.RefreshDataCubeGrid();
        }

        /// <summary>
        /// Изменяет стиль в зависимости от различных условий.
        /// </summary>
        private void dataCubeGrid1_DrawCell(object sender, GarteTo.Olap.DrawCellEventArgs e)
        {
            // Значение в указанной ячейкой куба
            object val = salesDataCube.GetValueByCell(e.CellInfo);
            // Cells with no value keep the style sheet's default look.
            if (val != null)
            {
                // Quantity and UnitPrice are double columns, so numeric cells are only tested
                // against the limit and never against the prefix.
                if (val is double)
                {
                    // The limit is cast to int and the comparison is strict: with the limit at
                    // 700, a value of 700.5 is highlighted but 700 is not.
                    if ((double)val > (int)factLimitNumericUpDown.Value)
                        e.CellStyle = factCellStyle;
                }
                else if (val.ToString().ToUpper().StartsWith(dimensionStringTextBox.Text.ToUpper()))
                    e.CellStyle = dimensionCellStyle;
            }
        }

    }
}
