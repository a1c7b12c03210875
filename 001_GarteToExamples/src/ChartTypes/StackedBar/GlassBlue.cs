namespace GarteTo.Examples.ChartTypes.StackedBar
{
    using GarteTo.Examples.Charts;

    /// <summary>
    /// Sample for stacked bar chart.
    /// </summary>
    public class GlassBlue : BaseUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only child control, docked to fill this panel. Its design loads from the resource
        /// key "chartViewer1.ChartStream"; keep that key's prefix matched to this field's name.
        /// </summary>
        private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;

        /// <summary>
        /// Initializes a new instance of the GlassBlue class.
        /// </summary>
        public GlassBlue()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs designer
        /// </summary>
        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit Dispose; components may be null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, and last; the base also disposes chartViewer1 through Controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlassBlue));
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
            // GlassBlue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartViewer1);
            this.Name = "GlassBlue";
            this.Size = new System.Drawing.Size(1069, 743);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
