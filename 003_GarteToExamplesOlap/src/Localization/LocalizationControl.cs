/*
 * Shows a sales cube in a grid beside a list of languages. On load, the control's own texts are
 * localized, and the list is filled with a default entry plus one entry per readable XML
 * localization file. The Sales table is then filled from the NorthWind database, after which the
 * cube is told its data changed. Rows flow from the adapter into dataSet, through bindingSource1
 * and salesBindingSource to salesDataCube, and on to dataCubeGrid1. Picking a list entry makes its
 * language current and redraws the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Jet.OleDb;

using GarteTo.Olap.Windows.Forms;
using DataCubeGrid = GarteTo.Examples.Olap.Controls.DataCubeGrid;
using ComponentFactory.Krypton.Toolkit;
using GarteTo.Examples.Olap.Controls;
using GarteTo.Framework;
using GarteTo.Framework.Data;
using GarteTo.Framework.Localization;
using GarteTo.Olap;
using GarteTo.Framework.Utilities;

namespace GarteTo.Examples.Olap.Localization
{
	/// <summary>
	/// Summary description for LocalizationControl.
	/// </summary>
	public class LocalizationControl : UserControl
	{
		private DataSet dataSet;
		private DataTable sales;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		private DataColumn dataColumn6;
		private DataColumn dataColumn9;
		private OleDbDataAdapter salesAdapter;
		private OleDbCommand selectCommand;
		private OleDbConnection salesConnection;
		private DataCube salesDataCube;
		private Panel panel1;
		private DataCubeGrid dataCubeGrid1;
		private KryptonGroupBox groupBox1;
		private KryptonListBox listBox1;
		private LocalizationProvider lp;
		private BindingSource salesBindingSource;
		private BindingSource bindingSource1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Pairs a language with its display name; ToString supplies the text the list box shows
		/// for each entry.
		/// </summary>
		private class LocalizationInfo
		{
			private string languageName;
			private ILanguage language;

			public LocalizationInfo(ILanguage language, string name)
			{
				this.language = language;
				this.languageName = name;
			}

			public string LanguageName { get { return this.languageName; } }

			public ILanguage Language { get { return this.language; } }

			public override string ToString()
			{
				return this.LanguageName;
			}
		}
		public LocalizationControl()
		{
			this.InitializeComponent();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code

		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizationControl));
            GarteTo.Olap.StyleSheet styleSheet4 = new GarteTo.Olap.StyleSheet();
            GarteTo.Olap.CellStyle cellStyle7 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellBorder cellBorder4 = new GarteTo.Olap.CellBorder();
            GarteTo.Olap.CellStyle cellStyle8 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellBorder cellBorder5 = new GarteTo.Olap.CellBorder();
            GarteTo.Olap.CellStyle cellStyle9 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle10 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle11 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle12 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle13 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle14 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle15 = new GarteTo.Olap.CellStyle();
            GarteTo.Olap.CellStyle cellStyle16 = new GarteTo.Olap.CellStyle();
            this.dataSet = new System.Data.DataSet();
            this.sales = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.salesAdapter = new Jet.OleDb.OleDbDataAdapter();
            this.selectCommand = new Jet.OleDb.OleDbCommand();
            this.salesConnection = new Jet.OleDb.OleDbConnection();
            this.salesDataCube = new GarteTo.Olap.DataCube();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.listBox1 = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
            this.lp = new GarteTo.Framework.Localization.LocalizationProvider(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
            this.SuspendLayout();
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
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn9});
            this.sales.TableName = "Sales";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "CategoryName";
            this.dataColumn1.ColumnName = "CategoryName";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "ProductName";
            this.dataColumn2.ColumnName = "ProductName";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Quantity";
            this.dataColumn3.ColumnName = "Quantity";
            this.dataColumn3.DataType = typeof(short);
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "UnitPrice";
            this.dataColumn4.ColumnName = "UnitPrice";
            this.dataColumn4.DataType = typeof(double);
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Discount";
            this.dataColumn5.ColumnName = "Discount";
            this.dataColumn5.DataType = typeof(double);
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "CompanyName";
            this.dataColumn6.ColumnName = "CompanyName";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "OrderDate";
            this.dataColumn9.DataType = typeof(System.DateTime);
            // 
            // salesAdapter
            // 
            this.lp.SetLocalization(this.salesAdapter, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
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
            this.lp.SetLocalization(this.selectCommand, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            // 
            // salesConnection
            // 
            this.lp.SetLocalization(this.salesConnection, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            // 
            // salesDataCube
            // 
            this.salesDataCube.Caption = "Localization";
            this.salesDataCube.DataSource = this.salesBindingSource;
            this.salesDataCube.Layout = resources.GetString("salesDataCube.Layout");
            this.lp.SetLocalization(this.salesDataCube, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            this.salesDataCube.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAAB8AACKAAB7AAB7AA}";
            cellStyle7.BackColor = System.Drawing.Color.DarkOrange;
            styleSheet4.ActiveCellStyle = cellStyle7;
            cellBorder4.HorizontalLineColor = System.Drawing.Color.DarkGray;
            cellBorder4.VerticalLineColor = System.Drawing.Color.DarkGray;
            styleSheet4.DimensionBorder = cellBorder4;
            cellStyle8.BackColor = System.Drawing.Color.Ivory;
            cellStyle8.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet4.EvenRowFactStyle = cellStyle8;
            cellBorder5.HorizontalLineColor = System.Drawing.Color.Gainsboro;
            cellBorder5.VerticalLineColor = System.Drawing.Color.Gainsboro;
            styleSheet4.FactBorder = cellBorder5;
            cellStyle9.BackColor = System.Drawing.Color.DarkGoldenrod;
            cellStyle9.Font = new System.Drawing.Font("Arial", 10F);
            cellStyle9.Gradient = GarteTo.Olap.Gradient.Horizontal;
            cellStyle9.GradientBackColor = System.Drawing.Color.SaddleBrown;
            styleSheet4.FieldCaptionStyle = cellStyle9;
            cellStyle10.BackColor = System.Drawing.Color.NavajoWhite;
            cellStyle10.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet4.GroupTotalStyle = cellStyle10;
            cellStyle11.BackColor = System.Drawing.Color.BurlyWood;
            cellStyle11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            styleSheet4.MainTotalStyle = cellStyle11;
            styleSheet4.Name = "Gradient 2";
            styleSheet4.OddRowFactStyle = cellStyle12;
            cellStyle13.BackColor = System.Drawing.Color.DarkGoldenrod;
            cellStyle13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            styleSheet4.TableCaptionStyle = cellStyle13;
            cellStyle14.BackColor = System.Drawing.Color.Tan;
            cellStyle14.Font = new System.Drawing.Font("Arial", 10F);
            styleSheet4.TotalStyle = cellStyle14;
            cellStyle15.BackColor = System.Drawing.Color.Tan;
            cellStyle15.Font = new System.Drawing.Font("Arial", 10F);
            cellStyle15.ForeColor = System.Drawing.Color.White;
            cellStyle15.Gradient = GarteTo.Olap.Gradient.Horizontal;
            cellStyle15.GradientBackColor = System.Drawing.Color.Olive;
            styleSheet4.XDimensionStyle = cellStyle15;
            cellStyle16.BackColor = System.Drawing.Color.Tan;
            cellStyle16.Font = new System.Drawing.Font("Arial", 10F);
            cellStyle16.Gradient = GarteTo.Olap.Gradient.Horizontal;
            cellStyle16.GradientBackColor = System.Drawing.Color.Olive;
            styleSheet4.YDimensionStyle = cellStyle16;
            this.salesDataCube.StyleSheet = styleSheet4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lp.SetLocalization(this.panel1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(136, 430);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Panel.Controls.Add(this.listBox1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.groupBox1.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.lp.SetLocalization(this.groupBox1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>(new GarteTo.Framework.Localization.LocalizationBind[] {
                new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "Languages", "Text", "Languages")})));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 430);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Languages";
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.listBox1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            this.listBox1.Location = new System.Drawing.Point(3, 16);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(130, 407);
            this.listBox1.TabIndex = 2;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // dataCubeGrid1
            // 
            this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.dataCubeGrid1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            this.dataCubeGrid1.Location = new System.Drawing.Point(136, 0);
            this.dataCubeGrid1.Name = "dataCubeGrid1";
            this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
            this.dataCubeGrid1.Size = new System.Drawing.Size(576, 430);
            this.dataCubeGrid1.Source = this.salesDataCube;
            this.dataCubeGrid1.TabIndex = 2;
            // 
            // lp
            // 
            this.lp.SetLocalization(this.lp, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.dataSet;
            this.lp.SetLocalization(this.bindingSource1, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            this.bindingSource1.Position = 0;
            // 
            // salesBindingSource
            // 
            this.salesBindingSource.DataMember = "Sales";
            this.salesBindingSource.DataSource = this.bindingSource1;
            this.lp.SetLocalization(this.salesBindingSource, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            // 
            // LocalizationControl
            // 
            this.Controls.Add(this.dataCubeGrid1);
            this.Controls.Add(this.panel1);
            this.lp.SetLocalization(this, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new System.Collections.Generic.List<GarteTo.Framework.Localization.LocalizationBind>()));
            this.Name = "LocalizationControl";
            this.Size = new System.Drawing.Size(712, 430);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The Default entry is added first. Each XML file in the folder named by the registry
		/// setting is read into its own Language and listed by its description. A file that fails
		/// to read is skipped. An earlier failure, such as a missing folder, leaves the list as far
		/// as it got.
		/// </summary>
		private void FillLocalizationList()
		{
			try
			{
				this.listBox1.Items.Add(new LocalizationInfo( Language.DefaultLanguage,"Default"));
				// Find localization files directory
				string locPath = (string)RegistryAccessor.GetValue(@"Settings\LocalizationFolder");
				DirectoryInfo fiWorkDir = new DirectoryInfo(locPath);

				FileInfo[] files = fiWorkDir.GetFiles("*.xml");
				int i;
				for(i=0;i<files.Length;i++)
				{
					try
					{
						LocalizationFile locFile = new LocalizationFile();
						using(Stream stream = files[i].OpenRead())
							locFile.Read(stream);
						Language language = new Language();
						language.AddLocalizationFile(locFile);
						this.listBox1.Items.Add(new LocalizationInfo(language,locFile.Description));
					}
					catch // WARNING: без обработки для чайников
					{}
				}
			}
			catch // WARNING: без обработки для чайников
			{}
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			this.lp.Localize();
			this.FillLocalizationList();

			// The connection string must be set before Fill opens the connection, and the cube is
			// raised as changed only after Sales holds rows.
			this.salesConnection.ConnectionString = Utilites.GetNorthWindConnectionString();
			this.salesAdapter.Fill(this.dataSet, "Sales");
			this.salesDataCube.RaiseDataCubeChanged();
		}

		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An index of -1, as when nothing is selected, is skipped; after the current language
			// changes, the grid is refreshed so it redraws in that language.
			if(this.listBox1.SelectedIndex>=0)
			{
				Language.CurrentLanguage = ((LocalizationInfo)this.listBox1.Items[this.listBox1.SelectedIndex]).Language;
				this.dataCubeGrid1.RefreshDataCubeGrid();
			}
		}
	}
}
