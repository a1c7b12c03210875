/*
 * Shows one chart that fills the whole control. InitializeComponent, called from the constructor,
 * reads the viewer's ChartStream string from this class's resources and docks the viewer.
 * RunDesigner forwards to the viewer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarteTo.Examples.ChartTypes.Stock
{
	public class SparkleGreen : GarteTo.Examples.Charts.BaseUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SparkleGreen));
			this.chartViewer1 = new GarteTo.Examples.Charts.Controls.ChartViewer();
			this.SuspendLayout();
			//
			// chartViewer1
			//
			this.chartViewer1.ChartStream = resources.GetString("chartViewer1.ChartStream");
			this.chartViewer1.Dock = DockStyle.Fill;
			this.chartViewer1.Location = new Point(0, 0);
			this.chartViewer1.Name = "chartViewer1";
			this.chartViewer1.Size = new Size(1069, 743);
			this.chartViewer1.StringRegKey = "{REGISTRATION_KEY_PLACEHOLDER}";
			this.chartViewer1.TabIndex = 0;
			//
			// SparkleGreen
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.chartViewer1);
			this.Name = "SparkleGreen";
			this.Size = new Size(1069, 743);
			this.ResumeLayout(false);
		}
		#endregion

		#region ctor and dtor

		public SparkleGreen()
		{
			InitializeComponent();
		}
		#endregion

		#region EventHandlers

		public override void RunDesigner()
		{
			chartViewer1.RunDesigner();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Nested components are released only on explicit disposal. base.Dispose then disposes
			// the viewer, because it is a child control.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	}
}
