namespace GarteTo.Examples.Olap.Expressions {
	partial class ExpressionsControl {
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpressionsControl));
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
            this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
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
            this.dataCubeGrid1.Load += new System.EventHandler(this.dataCubeGrid1_Load);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.dataSet;
            this.bindingSource1.Position = 0;
            // 
            // salesBindingSource
            // 
            this.salesBindingSource.DataMember = "Sales";
            this.salesBindingSource.DataSource = this.bindingSource1;
            // 
            // ExpressionsControl
            // 
            this.Controls.Add(this.dataCubeGrid1);
            this.Name = "ExpressionsControl";
            this.Size = new System.Drawing.Size(500, 300);
            ((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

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
		private GarteTo.Examples.Olap.Controls.DataCubeGrid dataCubeGrid1;
		private Jet.OleDb.OleDbConnection salesConnection;
		private System.Windows.Forms.BindingSource salesBindingSource;
		private System.Windows.Forms.BindingSource bindingSource1;

	}

}
