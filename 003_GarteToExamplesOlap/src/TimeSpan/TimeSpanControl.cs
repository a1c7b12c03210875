/*
 * Shows Northwind sales in an OLAP grid. OnLoad fills the Sales table of a data set, which reaches
 * the cube through two chained binding sources, and then tells the cube to refresh. The grid draws
 * the cube with a layout and query text taken from resources.
 */
namespace GarteTo.Examples.Olap.TimeSpan
{
	public class TimeSpanControl : System.Windows.Forms.UserControl
	{
		public TimeSpanControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Освобождает все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private System.Data.DataTable sales;
		/// <summary>
		/// Reads rows through salesBindingSource, whose DataMember "Sales" selects the filled table
		/// in dataSet via bindingSource1; dataCubeGrid1 uses this cube as its Source.
		/// </summary>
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
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSpanControl));
			GarteTo.Olap.StyleSheet styleSheet4 = new GarteTo.Olap.StyleSheet();
			GarteTo.Olap.CellStyle cellStyle49 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellBorder cellBorder7 = new GarteTo.Olap.CellBorder();
			GarteTo.Olap.CellStyle cellStyle50 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellBorder cellBorder8 = new GarteTo.Olap.CellBorder();
			GarteTo.Olap.CellStyle cellStyle51 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle52 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle53 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle54 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle55 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle56 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle57 = new GarteTo.Olap.CellStyle();
			GarteTo.Olap.CellStyle cellStyle58 = new GarteTo.Olap.CellStyle();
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
			this.salesDataCube.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAAB8AACKAAB" +
				"7AAB7AA}";
			cellStyle49.BackColor = System.Drawing.Color.Black;
			cellStyle49.ForeColor = System.Drawing.Color.White;
			styleSheet4.ActiveCellStyle = cellStyle49;
			cellBorder7.HorizontalLineColor = System.Drawing.Color.SlateGray;
			cellBorder7.VerticalLineColor = System.Drawing.Color.SlateGray;
			styleSheet4.DimensionBorder = cellBorder7;
			cellStyle50.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet4.EvenRowFactStyle = cellStyle50;
			styleSheet4.FactBorder = cellBorder8;
			cellStyle51.BackColor = System.Drawing.Color.Blue;
			cellStyle51.Font = new System.Drawing.Font("Arial", 10F);
			cellStyle51.ForeColor = System.Drawing.Color.White;
			styleSheet4.FieldCaptionStyle = cellStyle51;
			cellStyle52.BackColor = System.Drawing.Color.LightSkyBlue;
			cellStyle52.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet4.GroupTotalStyle = cellStyle52;
			cellStyle53.BackColor = System.Drawing.Color.Blue;
			cellStyle53.Font = new System.Drawing.Font("Arial", 10F);
			cellStyle53.ForeColor = System.Drawing.Color.LightGray;
			styleSheet4.MainTotalStyle = cellStyle53;
			styleSheet4.Name = "Style4";
			cellStyle54.BackColor = System.Drawing.Color.LightBlue;
			styleSheet4.OddRowFactStyle = cellStyle54;
			cellStyle55.BackColor = System.Drawing.Color.Blue;
			cellStyle55.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			cellStyle55.ForeColor = System.Drawing.Color.White;
			styleSheet4.TableCaptionStyle = cellStyle55;
			cellStyle56.BackColor = System.Drawing.Color.DodgerBlue;
			cellStyle56.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet4.TotalStyle = cellStyle56;
			cellStyle57.BackColor = System.Drawing.Color.DarkGray;
			cellStyle57.Font = new System.Drawing.Font("Arial", 10F);
			cellStyle57.ProgressBarColor = System.Drawing.Color.Silver;
			styleSheet4.XDimensionStyle = cellStyle57;
			cellStyle58.BackColor = System.Drawing.Color.DarkGray;
			cellStyle58.Font = new System.Drawing.Font("Arial", 10F);
			styleSheet4.YDimensionStyle = cellStyle58;
			this.salesDataCube.StyleSheet = styleSheet4;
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
			// TimeSpanControl
			// 
			this.Controls.Add(this.dataCubeGrid1);
			this.Name = "TimeSpanControl";
			this.Size = new System.Drawing.Size(500, 300);
			((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnLoad( System.EventArgs e )
		{
			base.OnLoad( e );
			// The connection string is set only here, so the connection is configured just before
			// the first Fill.
			salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
			salesAdapter.Fill( dataSet, "Sales" );
			// The cube learns of the filled rows only through this call; it must follow Fill or
			// the grid shows stale data.
			salesDataCube.RaiseDataCubeChanged();
		}
	}
}
