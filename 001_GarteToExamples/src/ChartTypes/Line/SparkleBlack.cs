/*
 * Wraps a chart viewer that fills the control and loads its chart from this type's resource entry
 * "chartViewer1.ChartStream". The constructor must run InitializeComponent first, because
 * RunDesigner calls straight into the viewer.
 */
#region Using directives

using GarteTo.Framework.Licensing;
using GarteTo.Charts;
using GarteTo.Examples.Charts;

#endregion

namespace GarteTo.Examples.ChartTypes.Line
{
	/// <summary>
	/// Summary description for LineSparkleBlackUserControl.
	/// </summary>
	public class SparkleBlack : BaseUserControl
	{
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent and null until then.
        /// </summary>
        private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;

		public SparkleBlack()
		{
			InitializeComponent();
		}

		#region BaseUserControl Members

		public override void RunDesigner()
		{
            chartViewer1.RunDesigner();
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// The base class runs its own cleanup whatever the value of disposing.
			base.Dispose( disposing );
		}

		#region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SparkleBlack));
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
            // SparkleBlack
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartViewer1);
            this.Name = "SparkleBlack";
            this.Size = new System.Drawing.Size(1069, 743);
            this.ResumeLayout(false);
        }
        #endregion
	}
}
