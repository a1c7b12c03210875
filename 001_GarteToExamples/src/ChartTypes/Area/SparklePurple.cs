/*
 * Hosts one chart example in a user control: InitializeComponent fills it with a ChartViewer whose
 * chart comes from this class's resources, and RunDesigner passes on to that viewer.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarteTo.Examples.ChartTypes.Area
{
	/// <summary>
	/// Summary description for SparklePurple.
	/// </summary>
	public class SparklePurple : GarteTo.Examples.Charts.BaseUserControl
	{
		private System.ComponentModel.IContainer components;
		private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SparklePurple));
			this.chartViewer1 = new GarteTo.Examples.Charts.Controls.ChartViewer();
			this.SuspendLayout();
			// 
			// chartViewer1
			// 
			this.chartViewer1.ChartStream = resources.GetString("chartViewer1.ChartStream");
			this.chartViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartViewer1.Location = new System.Drawing.Point(0, 0);
			this.chartViewer1.Name = "chartViewer1";
			this.chartViewer1.Size = new System.Drawing.Size(1070, 744);
			this.chartViewer1.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACDA" +
				"ACKAACHAACMAACHAACOAA}";
			this.chartViewer1.TabIndex = 0;
			// 
			// SparklePurple
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chartViewer1);
			this.Name = "SparklePurple";
			this.Size = new System.Drawing.Size(1070, 744);
			this.ResumeLayout(false);

		}

		public SparklePurple()
		{
			InitializeComponent();
		}

		public override void RunDesigner()
		{
			// chartViewer1 is set only in InitializeComponent, which the constructor runs, so it
			// is non-null here.
			this.chartViewer1.RunDesigner();
		}
	}
}
