/*
 * Presents a single chart taken from this type's resources. The constructor's call to
 * InitializeComponent creates a fill-docked ChartViewer and sets its ChartStream from the
 * "chartViewer1.ChartStream" entry, and RunDesigner delegates to that viewer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarteTo.Charts;
using GarteTo.Examples.Charts;
using GarteTo.Examples.Charts.Controls;
namespace GarteTo.Examples.ChartTypes.Tank
{
	/// <summary>
	/// Summary description for SparkleBlue.
	/// </summary>
	public class SparkleBlue : BaseUserControl
	{
		private System.ComponentModel.IContainer components;
		private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SparkleBlue));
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
            this.Name = "SparkleBlue";
            this.Size = new System.Drawing.Size(1069, 743);
            this.ResumeLayout(false);
        }
		#endregion
		public SparkleBlue()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Passes the request to the hosted viewer, which holds the chart loaded in
		/// InitializeComponent.
		/// </summary>
		public override void RunDesigner()
		{
			chartViewer1.RunDesigner();
		}
	}
}
