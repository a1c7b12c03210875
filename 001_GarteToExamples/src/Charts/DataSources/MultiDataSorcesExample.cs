/*
 * Hosts a chart viewer whose layout is loaded from a resource and gives it several data sources.
 * The designer wires a SalesByYears table into the viewer as "Data" through two chained binding
 * sources. At load time, two computed point lists are added as "Sin" and "Cos", and then the
 * viewer is reloaded.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GarteTo.Charts;

namespace GarteTo.Examples.Charts.DataSources
{
	/// <summary>
	/// Summary description for MultiDataSorcesExample.
	/// </summary>
	public class MultiDataSorcesExample : BaseUserControl
	{
		private GarteTo.Charts.Windows.Forms.ChartDataSource chartDataSource;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable SalesByYears;
        private System.Data.DataColumn Date;
        private System.Data.DataColumn Sales;
        private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;
        /// <summary>
        /// Reads SalesByYears through salesByYearsBindingSource, which picks that table out of
        /// bindingSource1 over dataSet1.
        /// </summary>
        private GarteTo.Charts.Windows.Forms.ChartDataSource chartDataSource1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource salesByYearsBindingSource;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public MultiDataSorcesExample()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiDataSorcesExample));
            this.chartDataSource = new GarteTo.Charts.Windows.Forms.ChartDataSource(this.components);
            this.SalesByYears = new System.Data.DataTable();
            this.Sales = new System.Data.DataColumn();
            this.Date = new System.Data.DataColumn();
            this.dataSet1 = new System.Data.DataSet();
            this.chartViewer1 = new GarteTo.Examples.Charts.Controls.ChartViewer();
            this.chartDataSource1 = new GarteTo.Charts.Windows.Forms.ChartDataSource(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.salesByYearsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.SalesByYears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesByYearsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // chartDataSource
            // 
            this.chartDataSource.DataSource = this.SalesByYears;
            this.chartDataSource.DataSourceName = "ChartDataSource";
            // 
            // SalesByYears
            // 
            this.SalesByYears.Columns.AddRange(new System.Data.DataColumn[] {
            this.Sales,
            this.Date});
            this.SalesByYears.TableName = "SalesByYears";
            // 
            // Sales
            // 
            this.Sales.ColumnName = "Sales";
            this.Sales.DataType = typeof(double);
            // 
            // Date
            // 
            this.Date.ColumnName = "Date";
            this.Date.DataType = typeof(System.DateTime);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.SalesByYears});
            // 
            // chartViewer1
            // 
            this.chartViewer1.ChartStream = ((string)(resources.GetObject("chartViewer1.ChartStream")));
            this.chartViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chartViewer1.DataSources.AddRange(new GarteTo.Charts.Windows.Forms.ChartDataSource[] {
            this.chartDataSource1});
            this.chartViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartViewer1.Location = new System.Drawing.Point(0, 0);
            this.chartViewer1.Name = "chartViewer1";
            this.chartViewer1.Size = new System.Drawing.Size(592, 440);
            this.chartViewer1.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAAC" +
                "EAACRAACDAACHAACOAA}";
            this.chartViewer1.TabIndex = 1;
            // 
            // chartDataSource1
            // 
            this.chartDataSource1.DataSource = this.salesByYearsBindingSource;
            this.chartDataSource1.DataSourceName = "Data";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.dataSet1;
            this.bindingSource1.Position = 0;
            // 
            // salesByYearsBindingSource
            // 
            this.salesByYearsBindingSource.DataMember = "SalesByYears";
            this.salesByYearsBindingSource.DataSource = this.bindingSource1;
            // 
            // MultiDataSorcesExample
            // 
            this.Controls.Add(this.chartViewer1);
            this.Name = "MultiDataSorcesExample";
            this.Size = new System.Drawing.Size(592, 440);
            ((System.ComponentModel.ISupportInitialize)(this.SalesByYears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesByYearsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }

		protected override void OnLoad( EventArgs e )
		{
			ArrayList points = new ArrayList();
			// Degrees -180 to 350 in steps of 10 give 54 points, each with x in radians; the 180d
			// keeps the division in floating point, e.g. i = 90 gives x ≈ 1.571 and y = 1, where
			// integer 90/180 would give 0.
			for ( int i = -180; i < 360; i += 10 )
			{
				points.Add( new Point( ( i / 180d * Math.PI ), 
					Math.Sin( i / 180d * Math.PI ) ) );
			}
			chartViewer1.DataSources.Add(
				new GarteTo.Charts.Windows.Forms.ChartDataSource( points, "Sin" ) );

			ArrayList points2 = new ArrayList();
			// Also 54 points, from -360 to 170 degrees, so this range sits half a turn left of the
			// Sin one.
			for ( int i = -360; i < 180; i += 10 )
			{
				points2.Add( new Point( ( i / 180d * Math.PI ), 
					Math.Cos( i / 180d * Math.PI ) ) );
			}
			chartViewer1.DataSources.Add(
				new GarteTo.Charts.Windows.Forms.ChartDataSource( points2, "Cos" ) );

            // Called only once both lists are in DataSources, and before base.OnLoad.
            chartViewer1.Reload();

            base.OnLoad( e );
		}
	}
}
