/*
 * Sample user control that loads sales rows from a NorthWind database into a data cube shown in a
 * grid. On each cell click, it shows the cell's coordinates, axis items, value and field in the
 * status bar, and lists the source rows behind that cell in the lower data grid. Data flows from
 * northWindDataSet through bindingSource1 and salesBindingSource (the Sales member) into
 * salesDataCube, which dataCubeGrid1 displays. The Sales table is empty until OnLoad fills it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Jet.OleDb;
using GarteTo.Olap;
using GarteTo.Examples.Olap;
using GarteTo.Examples.Olap.Controls;
using ComponentFactory.Krypton.Toolkit;

namespace GarteTo.Examples.Olap.CellSourceRows
{
	public class CellSourceRowsControl : System.Windows.Forms.UserControl
	{
		private System.Data.DataSet northWindDataSet;
		private System.Data.DataTable salesDataTable;
		private System.Data.DataColumn categoryNameSalesDataColumn;
		private System.Data.DataColumn productNameSalesDataColumn;
		private System.Data.DataColumn companyNameSalesdataColumn;
		private System.Data.DataColumn citySalesDataColumn;
		private System.Data.DataColumn countrySalesDataColumn;
		private System.Data.DataColumn quantitySalesDataColumn;
		private System.Data.DataColumn unitPriceSalesDataColumn;
		private Jet.OleDb.OleDbDataAdapter salesAdapter;
		private Jet.OleDb.OleDbCommand oleDbSelectCommand1;
		private GarteTo.Olap.DataCube salesDataCube;
		private Jet.OleDb.OleDbConnection connection;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel coordinateStatusBarPanel;
		private System.Windows.Forms.StatusBarPanel itemCoordinateStatusBarPanel;
		private System.Windows.Forms.StatusBarPanel cellValueStatusBarPanel;
		private System.Windows.Forms.StatusBarPanel fieldCaptionStatusBarPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Splitter splitter1;
		private GarteTo.Examples.Olap.Controls.DataCubeGrid dataCubeGrid1;
		private GarteTo.Framework.Localization.LocalizationProvider lp;
		private System.Windows.Forms.BindingSource salesBindingSource;
		private System.Windows.Forms.BindingSource bindingSource1;

		private System.ComponentModel.IContainer components;

		public CellSourceRowsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposing the container also disposes the localization provider and both binding
		/// sources, since they were created with it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellSourceRowsControl));
			GarteTo.Olap.StyleSheet professionalStyleSheet3 = new GarteTo.Olap.StyleSheet();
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
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.coordinateStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.itemCoordinateStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.cellValueStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.fieldCaptionStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.groupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
			this.lp = new GarteTo.Framework.Localization.LocalizationProvider(this.components);
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.coordinateStatusBarPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemCoordinateStatusBarPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cellValueStatusBarPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fieldCaptionStatusBarPanel)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
			this.SuspendLayout();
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
			this.quantitySalesDataColumn.DataType = typeof(System.Double);
			// 
			// unitPriceSalesDataColumn
			// 
			this.unitPriceSalesDataColumn.ColumnName = "UnitPrice";
			this.unitPriceSalesDataColumn.DataType = typeof(System.Double);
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
			this.salesDataCube.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAAB8AACKAAB7AAB7AA}" +
				"";
			// 
			// 
			// 
			cellStyle1.BackColor = System.Drawing.Color.Teal;
			professionalStyleSheet3.ActiveCellStyle = cellStyle1;
			cellBorder1.HorizontalLineColor = System.Drawing.Color.DarkGray;
			cellBorder1.VerticalLineColor = System.Drawing.Color.DarkGray;
			professionalStyleSheet3.DimensionBorder = cellBorder1;
			cellStyle2.BackColor = System.Drawing.Color.Azure;
			cellStyle2.Font = new System.Drawing.Font("Arial", 10F);
			professionalStyleSheet3.EvenRowFactStyle = cellStyle2;
			cellBorder2.HorizontalLineColor = System.Drawing.Color.Gainsboro;
			cellBorder2.VerticalLineColor = System.Drawing.Color.Gainsboro;
			professionalStyleSheet3.FactBorder = cellBorder2;
			cellStyle3.BackColor = System.Drawing.Color.DarkCyan;
			cellStyle3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			professionalStyleSheet3.FieldCaptionStyle = cellStyle3;
			cellStyle4.BackColor = System.Drawing.Color.PowderBlue;
			cellStyle4.Font = new System.Drawing.Font("Arial", 10F);
			professionalStyleSheet3.GroupTotalStyle = cellStyle4;
			cellStyle5.BackColor = System.Drawing.Color.Teal;
			cellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			professionalStyleSheet3.MainTotalStyle = cellStyle5;
			professionalStyleSheet3.Name = "Professional 3";
			professionalStyleSheet3.OddRowFactStyle = cellStyle6;
			cellStyle7.BackColor = System.Drawing.Color.DarkSlateGray;
			cellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			cellStyle7.ForeColor = System.Drawing.Color.White;
			professionalStyleSheet3.TableCaptionStyle = cellStyle7;
			cellStyle8.BackColor = System.Drawing.Color.MediumTurquoise;
			cellStyle8.Font = new System.Drawing.Font("Arial", 10F);
			professionalStyleSheet3.TotalStyle = cellStyle8;
			cellStyle9.BackColor = System.Drawing.Color.CadetBlue;
			cellStyle9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			cellStyle9.ForeColor = System.Drawing.Color.White;
			professionalStyleSheet3.XDimensionStyle = cellStyle9;
			cellStyle10.BackColor = System.Drawing.Color.CadetBlue;
			cellStyle10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			cellStyle10.ForeColor = System.Drawing.Color.White;
			professionalStyleSheet3.YDimensionStyle = cellStyle10;
			this.salesDataCube.StyleSheet = professionalStyleSheet3;
			// 
			// statusBarPanel1
			// 
			this.lp.SetLocalization(this.statusBarPanel1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.statusBarPanel1.Name = "statusBarPanel1";
			this.statusBarPanel1.Text = "statusBarPanel1";
			// 
			// statusBar1
			// 
			this.lp.SetLocalization(this.statusBar1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.statusBar1.Location = new System.Drawing.Point(0, 480);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.coordinateStatusBarPanel,
																						  this.itemCoordinateStatusBarPanel,
																						  this.cellValueStatusBarPanel,
																						  this.fieldCaptionStatusBarPanel});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(720, 32);
			this.statusBar1.SizingGrip = false;
			this.statusBar1.TabIndex = 5;
			this.statusBar1.Text = "statusBar1";
			// 
			// coordinateStatusBarPanel
			// 
			this.coordinateStatusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.lp.SetLocalization(this.coordinateStatusBarPanel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.coordinateStatusBarPanel.Name = "coordinateStatusBarPanel";
			this.coordinateStatusBarPanel.Width = 180;
			// 
			// itemCoordinateStatusBarPanel
			// 
			this.itemCoordinateStatusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.lp.SetLocalization(this.itemCoordinateStatusBarPanel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.itemCoordinateStatusBarPanel.Name = "itemCoordinateStatusBarPanel";
			this.itemCoordinateStatusBarPanel.Width = 180;
			// 
			// cellValueStatusBarPanel
			// 
			this.cellValueStatusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.lp.SetLocalization(this.cellValueStatusBarPanel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.cellValueStatusBarPanel.Name = "cellValueStatusBarPanel";
			this.cellValueStatusBarPanel.Width = 180;
			// 
			// fieldCaptionStatusBarPanel
			// 
			this.fieldCaptionStatusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.lp.SetLocalization(this.fieldCaptionStatusBarPanel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.fieldCaptionStatusBarPanel.Name = "fieldCaptionStatusBarPanel";
			this.fieldCaptionStatusBarPanel.Width = 180;
			// 
			// groupBox1
			// 
			this.groupBox1.Panel.Controls.Add(this.dataGrid1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			// 
			// 
			// 
			this.groupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.groupBox1.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.lp.SetLocalization(this.groupBox1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
																																										 new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "CellSourceRows", "Text", "Cell source rows")}));
			this.groupBox1.Location = new System.Drawing.Point(0, 312);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(720, 168);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Cell source rows";
			// 
			// dataGrid1
			// 
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.FlatMode = true;
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.lp.SetLocalization(this.dataGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.dataGrid1.Location = new System.Drawing.Point(3, 16);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(714, 149);
			this.dataGrid1.TabIndex = 5;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lp.SetLocalization(this.splitter1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.splitter1.Location = new System.Drawing.Point(0, 307);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(720, 5);
			this.splitter1.TabIndex = 7;
			this.splitter1.TabStop = false;
			// 
			// dataCubeGrid1
			// 
			this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lp.SetLocalization(this.dataCubeGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.dataCubeGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataCubeGrid1.Name = "dataCubeGrid1";
			this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
			this.dataCubeGrid1.Size = new System.Drawing.Size(720, 307);
			this.dataCubeGrid1.Source = this.salesDataCube;
			this.dataCubeGrid1.TabIndex = 8;
			this.dataCubeGrid1.CellClick += new GarteTo.Olap.CellEventHandler(this.dataCubeGrid1_CellClick);
			// 
			// lp
			// 
			this.lp.SetLocalization(this.lp, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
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
			// CellSourceRowsControl
			// 
			this.Controls.Add(this.dataCubeGrid1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.statusBar1);
			this.lp.SetLocalization(this, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
}));
			this.Name = "CellSourceRowsControl";
			this.Size = new System.Drawing.Size(720, 512);
			((System.ComponentModel.ISupportInitialize)(this.northWindDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.salesDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.coordinateStatusBarPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemCoordinateStatusBarPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cellValueStatusBarPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fieldCaptionStatusBarPanel)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Raises the <see cref="System.Windows.Forms.Control.Load"/> event.
		/// </summary>
		/// <param name="e">An <see cref="System.EventArgs"/> that contains the event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			lp.Localize();

			// The connection string is assigned only here, so it must come before Fill;
			// RaiseDataCubeChanged runs last so the cube is notified after the Sales rows are
			// loaded.
			connection.ConnectionString = Utilites.GetNorthWindConnectionString();
			salesAdapter.Fill(northWindDataSet, "Sales");
			salesDataCube.RaiseDataCubeChanged();
		}

		/// <summary>
		/// Returns the string "None" when there is no axis item, so the status text always shows
		/// something; otherwise it returns the item's value.
		/// </summary>
		private object GetItemValue(FieldItem item)
		{
			if (item == null)
				return "None";
			
			return item.Value;
		}

		/// <summary>
		/// The displayed position adds each shift to its index, e.g. Row 3 with RowShift 10 shows
		/// "Row 13". The last step binds dataGrid1 to the rows the cube reports as the source of
		/// the clicked cell.
		/// </summary>
		private void dataCubeGrid1_CellClick(object sender, GarteTo.Olap.CellEventArgs e)
		{
			// строка состояния:
			coordinateStatusBarPanel.Text = String.Format("Row {0} : Column {1}", e.CellInfo.Row + e.CellInfo.RowShift, e.CellInfo.Column + e.CellInfo.ColumnShift);
			itemCoordinateStatusBarPanel.Text = String.Format("'{0}' : '{1}'", GetItemValue(e.CellInfo.XFieldItem), GetItemValue(e.CellInfo.YFieldItem));
			// A null cell value or field is shown as "[None]", unlike the unbracketed "None" used
			// for axis items.
			object cellValue = salesDataCube.GetValueByCell(e.CellInfo);
			cellValueStatusBarPanel.Text = String.Format("Cell value = {0}", cellValue == null ? "[None]" : cellValue.ToString());
			fieldCaptionStatusBarPanel.Text = String.Format("Field = {0}", e.CellInfo.Field == null ? "[None]" : e.CellInfo.Field.Caption);

			// заполнить форму исходными записями для данной ячейки куба
			dataGrid1.DataSource = dataCubeGrid1.Source.GetSourceRowsByCell(e.CellInfo);
		}
	}
}
