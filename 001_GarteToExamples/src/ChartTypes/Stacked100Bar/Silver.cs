/*
 * Shows one chart viewer filling the whole control, with the chart definition read from the
 * resources. Designer requests go directly to the viewer.
 */
using GarteTo.Examples.Charts;

namespace GarteTo.Examples.ChartTypes.Stacked100Bar
{
    public class Silver : BaseUserControl
    {
        private System.ComponentModel.IContainer components;
        private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;


        public Silver()
        {
            InitializeComponent();
        }

        public override void RunDesigner()
        {
            // Implements the base control's RunDesigner so the viewer's designer opens on this
            // control's chart.
            chartViewer1.RunDesigner();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.chartViewer1.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACDAA" +
                "CKAACHAACMAACHAACOAA}";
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
    }
}
