/*
 * Presents one chart in a viewer docked to fill the control, reading the chart from this type's
 * resource string "chartViewer1.ChartStream". The viewer exists once the constructor returns, and
 * RunDesigner passes straight to it.
 */
#region Using directives

using GarteTo.Framework.Licensing;
using GarteTo.Charts;
using GarteTo.Examples.Charts;

#endregion

namespace GarteTo.Examples.ChartTypes.Line
{
	/// <summary>
	/// Summary description for LineLightBlueUserControl.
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
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
        /// <summary>
        /// Layout is suspended while the viewer is configured and added, then resumed without
        /// forcing an immediate layout pass.
        /// </summary>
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
            this.chartViewer1.Size = new System.Drawing.Size(1069, 743);
            this.chartViewer1.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACDAACKAACHAACMAACHAACOAA}";
            this.chartViewer1.TabIndex = 0;
            //
            // LightBlue
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartViewer1);
            this.Name = "LightBlue";
            this.Size = new System.Drawing.Size(1069, 743);
            this.ResumeLayout(false);
        }
        #endregion
	}
}
