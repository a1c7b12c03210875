namespace   GarteTo.Examples.ChartTypes.SplineArea
{
	partial class SparkleBlue
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SparkleBlue ) );
			this.chartViewer1 = new GarteTo.Examples.Charts.Controls.ChartViewer();
			this.SuspendLayout();
			// 
			// chartViewer1
			// 
			this.chartViewer1.ChartStream = resources.GetString( "chartViewer1.ChartStream" );
			this.chartViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartViewer1.Location = new System.Drawing.Point( 0, 0 );
			this.chartViewer1.Name = "chartViewer1";
			this.chartViewer1.Size = new System.Drawing.Size( 1069, 743 );
			this.chartViewer1.StringRegKey = "{CIAAC3AADGAADEAAC3AADIAADJAADJAADBAAA6AACLAADDAAC4AADIAADLAACZAADGAAC3AAAKAACD" +
	"AACKAACHAACMAACHAACOAA}";
			this.chartViewer1.TabIndex = 0;
			// 
			// SparkleBlue
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.chartViewer1 );
			this.Name = "SparkleBlue";
			this.Size = new System.Drawing.Size( 1069, 743 );
			this.ResumeLayout( false );
		}

		#endregion

		private GarteTo.Examples.Charts.Controls.ChartViewer chartViewer1;
	}
}
