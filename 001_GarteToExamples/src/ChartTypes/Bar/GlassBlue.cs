/*
 * Shows one chart that fills the whole control. The constructor runs InitializeComponent, which
 * reads the viewer's ChartStream string from this class's resources and docks the viewer.
 * RunDesigner passes straight through to the viewer.
 */
using GarteTo.Examples.Charts.Controls;
using GarteTo.Instrumentation.Model;

namespace GarteTo.Examples.ChartTypes.Bar
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;


	public class GlassBlue : GarteTo.Examples.Charts.BaseUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;

		protected override void Dispose(bool disposing)
		{
			// Nested components are released only on explicit disposal. base.Dispose then also
			// disposes the viewer, because it is a child control.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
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
			this.chartViewer1.Dock = DockStyle.Fill;
			this.chartViewer1.Location = new System.Drawing.Point(0, 0);
			this.chartViewer1.Name = "chartViewer1";
			this.chartViewer1.Size = new System.Drawing.Size(1068, 742);
			this.chartViewer1.StringRegKey = "{REGISTRATION_KEY_PLACEHOLDER}";
			this.chartViewer1.TabIndex = 0;
			// 
			// GlassBlue
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chartViewer1);
			this.Name = "GlassBlue";
			this.Size = new System.Drawing.Size(1068, 742);
			this.ResumeLayout(false);

		}
		#endregion

		#region ctor and dtor

		public GlassBlue()
		{
			InitializeComponent();
		}
		#endregion

		#region EventHandlers

		public override void RunDesigner()
		{
			chartViewer1.RunDesigner();
		}

		#endregion
	}
}
