using GarteTo;
using GarteTo.Framework.Chart;
using GarteTo.Charts;
using GarteTo.Framework.ORM;
using GarteTo.Examples.Charts;

namespace GarteTo.Examples.ChartTypes.Stacked100Area
{
	/// <summary>
	/// Summary description for GlassBrightColors.
	/// </summary>
	public class GlassBrightColors : GarteTo.Examples.Charts.BaseUserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Filled from the stored chart resource in InitializeComponent, which must run before
		/// RunDesigner uses it.
		/// </summary>
		private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;

		/// <summary>
		/// Construct sample.
		/// </summary>
		public GlassBrightColors()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Run invokes this method to display chart designer.
		/// </summary>
		public override void RunDesigner()
		{
			chartViewer1.RunDesigner();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Can be null, since nothing in this class creates the container.
				if(components != null)
					components.Dispose();
			}
			// Runs on both paths; the base control disposes chartViewer1 through its Controls
			// collection.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlassBrightColors));
			this.chartViewer1 = new GarteTo.Examples.Charts.Controls.ChartViewer();
			this.SuspendLayout();
			// 
			// chartViewer1
			// 
			this.chartViewer1.ChartStream = resources.GetString("chartViewer1.ChartStream");
			this.chartViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartViewer1.Location = new System.Drawing.Point(0, 0);
			this.chartViewer1.Name = "chartViewer1";
			this.chartViewer1.Size = new System.Drawing.Size(1069, 743);
			this.chartViewer1.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACDAACKAACHAACMAACHAACOAA}";
			this.chartViewer1.TabIndex = 0;
			// 
			// GlassBrightColors
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chartViewer1);
			this.Name = "GlassBrightColors";
			this.Size = new System.Drawing.Size(1069, 743);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
