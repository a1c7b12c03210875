/*
 * Hosts one chart viewer docked to fill the control, whose chart comes from the
 * "chartViewer1.ChartStream" string in this type's resources. The constructor builds the viewer
 * first, and RunDesigner depends on that because it only forwards the call.
 */
#region Using directives

using GarteTo.Framework.Licensing;
using GarteTo.Charts;
using GarteTo.Examples.Charts;

#endregion

namespace GarteTo.Examples.ChartTypes.Stacked100Area
{
	/// <summary>
	/// Summary description for Stacked100AreaSilverUserControl.
	/// </summary>
	public class Silver : BaseUserControl
	{
		private System.ComponentModel.IContainer components;
        private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;
		
		public Silver()
		{
			// Without this call chartViewer1 stays null, and RunDesigner would have no viewer to
			// call.
			InitializeComponent();
		}

		#region BaseUserControl Members

        /// <summary>
        /// See <see cref="BaseUserControl.RunDesigner"/> for more information.
        /// </summary>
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
			// Base cleanup, which also disposes child controls such as the viewer, comes after the
			// local container is released.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Silver));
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
            // Silver
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartViewer1);
            this.Name = "Silver";
            this.Size = new System.Drawing.Size(1069, 743);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
