/*
 * Loads sales rows from the Northwind database into a data set and passes them through two binding
 * sources to a data cube, which a grid displays. The first fact of the cube uses a CustomAggregate
 * whose Limit follows the numeric up-down control. OnLoad localizes the control, sets the
 * connection string, fills the Sales table, sets the limit and assigns the aggregate, then raises
 * the cube's change notification. Each later value change updates Limit and raises that
 * notification again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Jet.OleDb;
using System.Drawing;
using System.Windows.Forms;
using GarteTo.Framework.Localization;
using GarteTo.Olap;

namespace GarteTo.Examples.Olap.CustomAggregation
{
	public class CustomAggregationControl : UserControl
	{
		private System.Data.DataTable sales;
		private GarteTo.Olap.DataCube salesDataCube;
		private System.Data.DataSet dataSet;
		private Jet.OleDb.OleDbDataAdapter salesAdapter;
		private System.Data.DataColumn categoryNameColumn;
		private System.Data.DataColumn productNameColumn;
		private System.Data.DataColumn quantityColumn;
		private System.Data.DataColumn unitPriceColumn;
		private System.Data.DataColumn discountColumn;
		private System.Data.DataColumn companyNameColumn;
		private System.Data.DataColumn orderDateColumn;
		private Jet.OleDb.OleDbCommand selectCommand;
		private Jet.OleDb.OleDbConnection salesConnection;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel upperBoundLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDown;
		private ComponentFactory.Krypton.Toolkit.KryptonGroupBox aggregateOptionsGoupBox;
		private GarteTo.Examples.Olap.Controls.DataCubeGrid dataCubeGrid1;
		private GarteTo.Framework.Localization.LocalizationProvider lp;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.BindingSource salesBindingSource;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// OnLoad and the value-changed handler share this one instance, so later Limit changes act
        /// on the aggregate already assigned to the fact.
        /// </summary>
        private CustomAggregate customAggregate = new CustomAggregate();

		public CustomAggregationControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomAggregationControl));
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
            this.sales = new System.Data.DataTable();
            this.categoryNameColumn = new System.Data.DataColumn();
            this.productNameColumn = new System.Data.DataColumn();
            this.quantityColumn = new System.Data.DataColumn();
            this.unitPriceColumn = new System.Data.DataColumn();
            this.discountColumn = new System.Data.DataColumn();
            this.companyNameColumn = new System.Data.DataColumn();
            this.orderDateColumn = new System.Data.DataColumn();
            this.dataSet = new System.Data.DataSet();
            this.salesAdapter = new Jet.OleDb.OleDbDataAdapter();
            this.selectCommand = new Jet.OleDb.OleDbCommand();
            this.salesConnection = new Jet.OleDb.OleDbConnection();
            this.numericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.upperBoundLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.aggregateOptionsGoupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
            this.lp = new GarteTo.Framework.Localization.LocalizationProvider(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.aggregateOptionsGoupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // salesDataCube
            // 
            this.salesDataCube.Caption = "Custom aggregation";
            this.salesDataCube.DataSource = this.salesBindingSource;

            this.salesDataCube.Layout = resources.GetString("salesDataCube.Layout");

            lp.SetLocalization(salesDataCube, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            this.salesDataCube.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAAB8AACKAAB7AAB7AA}";
            cellStyle1.BackColor = System.Drawing.Color.RoyalBlue;
            styleSheet1.ActiveCellStyle = cellStyle1;
            cellBorder1.HorizontalLineColor = System.Drawing.Color.DarkGray;
            cellBorder1.VerticalLineColor = System.Drawing.Color.DarkGray;
            styleSheet1.DimensionBorder = cellBorder1;
            cellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            cellStyle2.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.EvenRowFactStyle = cellStyle2;
            cellBorder2.HorizontalLineColor = System.Drawing.Color.Gainsboro;
            cellBorder2.VerticalLineColor = System.Drawing.Color.Gainsboro;
            styleSheet1.FactBorder = cellBorder2;
            cellStyle3.BackColor = System.Drawing.Color.LightSlateGray;
            cellStyle3.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.FieldCaptionStyle = cellStyle3;
            cellStyle4.BackColor = System.Drawing.Color.LightBlue;
            cellStyle4.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.GroupTotalStyle = cellStyle4;
            cellStyle5.BackColor = System.Drawing.Color.SteelBlue;
            cellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            styleSheet1.MainTotalStyle = cellStyle5;
            styleSheet1.Name = "Professional 1";
            styleSheet1.OddRowFactStyle = cellStyle6;
            cellStyle7.BackColor = System.Drawing.Color.SteelBlue;
            cellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            cellStyle7.ForeColor = System.Drawing.Color.White;
            styleSheet1.TableCaptionStyle = cellStyle7;
            cellStyle8.BackColor = System.Drawing.Color.LightSteelBlue;
            cellStyle8.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.TotalStyle = cellStyle8;
            cellStyle9.BackColor = System.Drawing.Color.SteelBlue;
            cellStyle9.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.XDimensionStyle = cellStyle9;
            cellStyle10.BackColor = System.Drawing.Color.SteelBlue;
            cellStyle10.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet1.YDimensionStyle = cellStyle10;
            this.salesDataCube.StyleSheet = styleSheet1;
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
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.sales});
            // 
            // salesAdapter
            // 
            lp.SetLocalization(salesAdapter, new LocalizationBindCollection(lp, new LocalizationBind[0]));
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
            this.selectCommand.CommandText = resources.GetString("selectCommand.CommandText");
            this.selectCommand.Connection = this.salesConnection;
            lp.SetLocalization(selectCommand, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            lp.SetLocalization(salesConnection, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            // 
            // numericUpDown
            // 
            this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown.AutoSize = true;
            this.numericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            lp.SetLocalization(numericUpDown, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            this.numericUpDown.Location = new System.Drawing.Point(107, 3);
            this.numericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown.MinimumSize = new System.Drawing.Size(55, 0);
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(55, 20);
            this.numericUpDown.TabIndex = 1;
            this.numericUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // upperBoundLabel
            // 
            this.upperBoundLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.upperBoundLabel.AutoSize = true;
            lp.SetLocalization(this.upperBoundLabel, new LocalizationBindCollection(lp, new LocalizationBind[] {
            new LocalizationBind("Olap.SamplesCenter", "LowerBoundValue", "Text", "Lower bound value")}));
            this.upperBoundLabel.Location = new System.Drawing.Point(3, 6);
            this.upperBoundLabel.Name = "upperBoundLabel";
            this.upperBoundLabel.Size = new System.Drawing.Size(98, 13);
            this.upperBoundLabel.TabIndex = 2;
            this.upperBoundLabel.Text = "Lower bound value";
            this.upperBoundLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            // 
            // aggregateOptionsGoupBox
            // 
            this.aggregateOptionsGoupBox.AutoSize = true;
            this.aggregateOptionsGoupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.aggregateOptionsGoupBox.Panel.Controls.Add(this.tableLayoutPanel1);
            this.aggregateOptionsGoupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.aggregateOptionsGoupBox.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.aggregateOptionsGoupBox.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            lp.SetLocalization(this.aggregateOptionsGoupBox, new LocalizationBindCollection(lp, new LocalizationBind[] {
            new LocalizationBind("Olap.SamplesCenter", "AggregateOptions", "Text", "Aggregate options")}));
            this.aggregateOptionsGoupBox.Location = new System.Drawing.Point(0, 0);
            this.aggregateOptionsGoupBox.Name = "aggregateOptionsGoupBox";
            this.aggregateOptionsGoupBox.Size = new System.Drawing.Size(704, 45);
            this.aggregateOptionsGoupBox.TabIndex = 3;
            this.aggregateOptionsGoupBox.TabStop = false;
            this.aggregateOptionsGoupBox.Text = "Aggregate options";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.upperBoundLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            lp.SetLocalization(this.tableLayoutPanel1, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(698, 26);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // dataCubeGrid1
            // 
            this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            lp.SetLocalization(this.dataCubeGrid1, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            this.dataCubeGrid1.Location = new System.Drawing.Point(0, 45);
            this.dataCubeGrid1.Name = "dataCubeGrid1";
            this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
            this.dataCubeGrid1.Size = new System.Drawing.Size(704, 387);
            this.dataCubeGrid1.Source = this.salesDataCube;
            this.dataCubeGrid1.TabIndex = 5;
            // 
            // lp
            // 
            lp.SetLocalization(this.lp, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.dataSet;
            lp.SetLocalization(bindingSource1, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            this.bindingSource1.Position = 0;
            // 
            // salesBindingSource
            // 
            this.salesBindingSource.DataMember = "Sales";
            this.salesBindingSource.DataSource = this.bindingSource1;
            lp.SetLocalization(this.salesBindingSource, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            // 
            // CustomAggregationControl
            // 
            this.Controls.Add(this.dataCubeGrid1);
            this.Controls.Add(this.aggregateOptionsGoupBox);
            lp.SetLocalization(this, new LocalizationBindCollection(lp, new LocalizationBind[0]));
            this.Name = "CustomAggregationControl";
            this.Size = new System.Drawing.Size(704, 432);
            ((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.aggregateOptionsGoupBox.ResumeLayout(false);
            this.aggregateOptionsGoupBox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.lp.Localize();
            salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
            salesAdapter.Fill(dataSet, "Sales");
            // The designer sets the control to 15, so Limit starts at 15, with a maximum of 1000
            // and a step of 5.
            customAggregate.Limit = (int)numericUpDown.Value;
            // Indexing Facts[0] needs the layout loaded from resources to define at least one
            // fact.
            salesDataCube.Facts[0].Aggregate = customAggregate;
            salesDataCube.RaiseDataCubeChanged();
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            customAggregate.Limit = (int)numericUpDown.Value;
            // Setting Limit alone does not notify the cube, so the change is raised here.
            salesDataCube.RaiseDataCubeChanged();
        }
    }
}
