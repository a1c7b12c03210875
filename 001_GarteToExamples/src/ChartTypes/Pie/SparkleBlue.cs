/*
 * Shows a single chart through a viewer that fills the control, with the chart text read from this
 * type's resources under "chartViewer1.ChartStream". The constructor creates and configures the
 * viewer, and RunDesigner forwards to it, so the viewer must exist before that call.
 */
#region Using directives

using GarteTo.Framework.Licensing;
using GarteTo.Charts;
using GarteTo.Examples.Charts;

#endregion

namespace GarteTo.Examples.ChartTypes.Pie
{
    /// <summary>
    /// Summary description for PieSparkleBlueUserControl.
    /// </summary>
    public class SparkleBlue : BaseUserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Added to Controls, so the base Dispose releases it together with this control.
        /// </summary>
        private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;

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
            // Runs even when disposing is false, so the base class can free its own resources.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SparkleBlue));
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
            // SparkleBlue
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartViewer1);
            this.Name = "SparkleBlue";
            this.Size = new System.Drawing.Size(1069, 743);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SparkleBlue()
        {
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

    }
}
