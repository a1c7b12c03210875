/*
 * Shows one chart through a viewer docked to fill the control, with the chart read from the
 * resource entry "chartViewer1.ChartStream" tied to this class. Construction builds the viewer
 * before RunDesigner can forward to it.
 */
#region Using directives

using GarteTo.Framework.Licensing;
using GarteTo.Charts;
using GarteTo.Examples.Charts;

#endregion

namespace GarteTo.Examples.ChartTypes.Bar
{
	/// <summary>
	/// Summary description for BarLightBlueUserControl.
	/// </summary>
	public class LightBlue : BaseUserControl
	{
		private System.ComponentModel.IContainer components;
        private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;

		public LightBlue()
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
			// Only a call with disposing true releases the components container; calls with
			// disposing false skip it.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightBlue));
            this.chartViewer1 = new GarteTo.Examples.Charts.Controls.ChartViewer();
            this.SuspendLayout();
            //
            // chartViewer1
            //
            this.chartViewer1.ChartStream = resources.GetString("chartViewer1.ChartStream");
            this.chartViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartViewer1.Location = new System.Drawing.Point(0, 0);
            this.chartViewer1.Name = "chartViewer1";
            this.chartViewer1.Size = new System.Drawing.Size(1068, 744);
            this.chartViewer1.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACDAACKAACHAACMAACHAACOAA}";
            this.chartViewer1.TabIndex = 0;
            //
            // LightBlue
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartViewer1);
            this.Name = "LightBlue";
            this.Size = new System.Drawing.Size(1068, 744);
            this.ResumeLayout(false);
        }
        #endregion
	}
}
