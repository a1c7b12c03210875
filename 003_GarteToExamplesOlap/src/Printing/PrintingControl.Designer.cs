namespace GarteTo.Examples.Olap.Printing
{
    partial class PrintingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintingControl));
            GarteTo.Olap.StyleSheet styleSheet = new GarteTo.Olap.StyleSheet();
            GarteTo.Olap.CellStyle cellStyle = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellBorder cellBorder = new GarteTo.Olap.CellBorder();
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
            this.northWindDataSet = new System.Data.DataSet();
            this.purchasesDataTable = new System.Data.DataTable();
            this.productNameDataColumn = new System.Data.DataColumn();
            this.categoryNameDataColumn = new System.Data.DataColumn();
            this.orderDateDataColumn = new System.Data.DataColumn();
            this.regionDataColumn = new System.Data.DataColumn();
            this.countryDataColumn = new System.Data.DataColumn();
            this.quantityDataColumn = new System.Data.DataColumn();
            this.priceDataColumn = new System.Data.DataColumn();
            this.connection = new Jet.OleDb.OleDbConnection();
            this.purchasesAdapter = new Jet.OleDb.OleDbDataAdapter();
            this.oleDbSelectCommand2 = new Jet.OleDb.OleDbCommand();
            this.purchasesDataCube = new GarteTo.Olap.DataCube();
            this.groupBox4 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
            this.printButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.toExcelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.toHTMLButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toPdfButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.lp = new GarteTo.Framework.Localization.LocalizationProvider(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.purchasesDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchasesDataTable)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchasesDataTableBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // northWindDataSet
            // 
            this.northWindDataSet.DataSetName = "NewDataSet";
            this.northWindDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.northWindDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.purchasesDataTable});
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
            // connection
            // 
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
            this.purchasesDataCube.Layout = resources.GetString("purchasesDataCube.Layout");
            this.lp.SetLocalization(this.purchasesDataCube, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.purchasesDataCube.StringRegKey = "{REGISTRATION-KEY-PLACEHOLDER}";
            cellStyle.BackColor = System.Drawing.SystemColors.Desktop;
            styleSheet.ActiveCellStyle = cellStyle;
            cellBorder.HorizontalLineColor = System.Drawing.Color.DarkGray;
            cellBorder.VerticalLineColor = System.Drawing.Color.DarkGray;
            styleSheet.DimensionBorder = cellBorder;
            cellStyle2.BackColor = System.Drawing.Color.Azure;
            cellStyle2.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet.EvenRowFactStyle = cellStyle2;
            cellBorder2.HorizontalLineColor = System.Drawing.Color.Gainsboro;
            cellBorder2.VerticalLineColor = System.Drawing.Color.Gainsboro;
            styleSheet.FactBorder = cellBorder2;
            cellStyle3.BackColor = System.Drawing.Color.PaleTurquoise;
            cellStyle3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            cellStyle3.Gradient = GarteTo.Olap.Gradient.Vertical;
            cellStyle3.GradientBackColor = System.Drawing.Color.DarkCyan;
            styleSheet.FieldCaptionStyle = cellStyle3;
            cellStyle4.BackColor = System.Drawing.Color.PowderBlue;
            cellStyle4.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet.GroupTotalStyle = cellStyle4;
            cellStyle5.BackColor = System.Drawing.Color.Teal;
            cellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            styleSheet.MainTotalStyle = cellStyle5;
            styleSheet.Name = "Gradient 3";
            styleSheet.OddRowFactStyle = cellStyle6;
            cellStyle7.BackColor = System.Drawing.Color.DarkSlateGray;
            cellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            cellStyle7.ForeColor = System.Drawing.Color.White;
            styleSheet.TableCaptionStyle = cellStyle7;
            cellStyle8.BackColor = System.Drawing.Color.MediumTurquoise;
            cellStyle8.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet.TotalStyle = cellStyle8;
            cellStyle9.BackColor = System.Drawing.Color.CadetBlue;
            cellStyle9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            cellStyle9.ForeColor = System.Drawing.Color.White;
            cellStyle9.Gradient = GarteTo.Olap.Gradient.Vertical;
            styleSheet.XDimensionStyle = cellStyle9;
            cellStyle10.BackColor = System.Drawing.Color.CadetBlue;
            cellStyle10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            cellStyle10.ForeColor = System.Drawing.Color.White;
            cellStyle10.Gradient = GarteTo.Olap.Gradient.Vertical;
            styleSheet.YDimensionStyle = cellStyle10;
            this.purchasesDataCube.StyleSheet = styleSheet;
            // 
            // groupBox4
            // 
            this.groupBox4.Panel.Controls.Add(this.dataCubeGrid1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonForm;
            this.groupBox4.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lp.SetLocalization(this.groupBox4, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.groupBox4.Location = new System.Drawing.Point(0, 48);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(728, 344);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "";
            // 
            // dataCubeGrid1
            // 
            this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.dataCubeGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.dataCubeGrid1.Location = new System.Drawing.Point(3, 16);
            this.dataCubeGrid1.Name = "dataCubeGrid1";
            this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
            this.dataCubeGrid1.ShowToolBar = false;
            this.dataCubeGrid1.Size = new System.Drawing.Size(722, 325);
            this.dataCubeGrid1.Source = this.purchasesDataCube;
            this.dataCubeGrid1.TabIndex = 0;
            // 
            // printButton
            // 
            this.printButton.AutoSize = true;
            this.lp.SetLocalization(this.printButton, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
                    new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "PrintPreview", "Text", "Print preview")}));
            this.printButton.Location = new System.Drawing.Point(3, 3);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(82, 23);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "Print preview";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // toExcelButton
            // 
            this.toExcelButton.AutoSize = true;
            this.lp.SetLocalization(this.toExcelButton, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
                    new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "ExportToExel", "Text", "Export to Exel")}));
            this.toExcelButton.Location = new System.Drawing.Point(91, 3);
            this.toExcelButton.Name = "toExcelButton";
            this.toExcelButton.Size = new System.Drawing.Size(88, 23);
            this.toExcelButton.TabIndex = 2;
            this.toExcelButton.Text = "Export to Exel";
            this.toExcelButton.Click += new System.EventHandler(this.toExcelButton_Click);
            // 
            // toHTMLButton
            // 
            this.toHTMLButton.AutoSize = true;
            this.toHTMLButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lp.SetLocalization(this.toHTMLButton, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
                    new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "ExportToHtml", "Text", "Export to HTML")}));
            this.toHTMLButton.Location = new System.Drawing.Point(185, 3);
            this.toHTMLButton.MinimumSize = new System.Drawing.Size(75, 22);
            this.toHTMLButton.Name = "toHTMLButton";
            this.toHTMLButton.Size = new System.Drawing.Size(96, 22);
            this.toHTMLButton.TabIndex = 3;
            this.toHTMLButton.Text = "Export to HTML";
            this.toHTMLButton.Click += new System.EventHandler(this.toHTMLButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonForm;
            this.groupBox1.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lp.SetLocalization(this.groupBox1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
                    new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "PrintingandExport", "Text", "Printing and Export")}));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(728, 48);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Printing and Export";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.printButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.toPdfButton, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.toExcelButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.toHTMLButton, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.tableLayoutPanel1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(722, 29);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // toPdfButton
            // 
            this.toPdfButton.AutoSize = true;
            this.toPdfButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lp.SetLocalization(this.toPdfButton, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
                    new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "ExportToPDF", "Text", "Export to PDF")}));
            this.toPdfButton.Location = new System.Drawing.Point(287, 3);
            this.toPdfButton.MinimumSize = new System.Drawing.Size(75, 22);
            this.toPdfButton.Name = "toPdfButton";
            this.toPdfButton.Size = new System.Drawing.Size(87, 22);
            this.toPdfButton.TabIndex = 4;
            this.toPdfButton.Text = "Export to PDF";
            this.toPdfButton.Click += new System.EventHandler(this.toPDFButton_Click);
            // 
            // saveFileDialog
            // 
            this.lp.SetLocalization(this.saveFileDialog, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // lp
            // 
            this.lp.SetLocalization(this.lp, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.northWindDataSet;
            this.lp.SetLocalization(this.bindingSource1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.bindingSource1.Position = 0;
            // 
            // purchasesDataTableBindingSource
            // 
            this.purchasesDataTableBindingSource.DataMember = "purchasesDataTable";
            this.purchasesDataTableBindingSource.DataSource = this.bindingSource1;
            this.lp.SetLocalization(this.purchasesDataTableBindingSource, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            // 
            // PrintingControl
            // 
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.lp.SetLocalization(this, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[0]));
            this.Name = "PrintingControl";
            this.Size = new System.Drawing.Size(728, 392);
            ((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchasesDataTable)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchasesDataTableBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Data.DataSet northWindDataSet;
        private System.Data.DataTable purchasesDataTable;
        private System.Data.DataColumn productNameDataColumn;
        private System.Data.DataColumn categoryNameDataColumn;
        private System.Data.DataColumn orderDateDataColumn;
        private System.Data.DataColumn regionDataColumn;
        private System.Data.DataColumn countryDataColumn;
        private System.Data.DataColumn quantityDataColumn;
        private System.Data.DataColumn priceDataColumn;
        private Jet.OleDb.OleDbCommand oleDbSelectCommand2;
        private Jet.OleDb.OleDbDataAdapter purchasesAdapter;
        private GarteTo.Olap.DataCube purchasesDataCube;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox4;
        private GarteTo.Examples.Olap.Controls.DataCubeGrid dataCubeGrid1;
        private Jet.OleDb.OleDbConnection connection;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton printButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton toExcelButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton toHTMLButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private ComponentFactory.Krypton.Toolkit.KryptonButton toPdfButton;
        private GarteTo.Framework.Localization.LocalizationProvider lp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingSource purchasesDataTableBindingSource;
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
