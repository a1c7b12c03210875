/*
 * Puts one prebuilt chart on screen. InitializeComponent makes a ChartViewer, gives it the chart
 * text from this type's resource entry "chartViewer1.ChartStream" and docks it to fill, while
 * RunDesigner hands the call to that viewer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarteTo.Charts;
using GarteTo.Examples.Charts;
using GarteTo.Examples.Charts.Controls;
using GarteTo.Framework.Drawing;

namespace GarteTo.Examples.ChartTypes.Thermometer
{
	/// <summary>
	/// Summary description for GlassBlue.
	/// </summary>
	public class GlassBlue : BaseUserControl
	{
	    #region Variables and Properties
		private System.ComponentModel.IContainer components;
		private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;
		#endregion Variables and Properties

		#region Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only an explicit dispose with an existing container releases it; the base class is
			// disposed either way.
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GlassBlue));
			this.chartViewer1 = new GarteTo.Examples.Charts.Controls.ChartViewer();
			this.SuspendLayout();
			// 
			// chartViewer1
			// 
			this.chartViewer1.ChartStream = resources.GetString("chartViewer1.ChartStream");
			this.chartViewer1.Dock = DockStyle.Fill;
			this.chartViewer1.Location = new System.Drawing.Point(0, 0);
			this.chartViewer1.Name = "chartViewer1";
			this.chartViewer1.Size = new System.Drawing.Size(1069, 743);
			this.chartViewer1.StringRegKey = "{REGISTRATION-KEY}";
			this.chartViewer1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartViewer1);
            this.Name = "GlassBlue";
            this.Size = new System.Drawing.Size(1069, 743);
			this.ResumeLayout(false);
		}

		public GlassBlue() {
			InitializeComponent();
		}
		
		public override void RunDesigner() { 
			chartViewer1.RunDesigner(); 
		}
		#endregion
	}
}
