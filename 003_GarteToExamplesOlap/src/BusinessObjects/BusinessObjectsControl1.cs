/*
 * Shows statistics on a folder's files in a cube grid: the layout groups files by extension
 * against the year of their last write, with a fact of 1 per file and one of size in kilobytes. On
 * load and after each browse, ShowFolder replaces the cube's data source with the folder's
 * FileInfo array and signals the change.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GarteTo.Examples.Olap.Controls;
using GarteTo.Olap;

namespace GarteTo.Examples.Olap.BusinessObjects
{
	/// <summary>
	/// Statistics on the files of a folder: the FileInfo objects of the folder are the cube's data
	/// source, grouped by file kind against the year they were last written.
	/// </summary>
	public class BusinessObjectsControl1 : System.Windows.Forms.UserControl
	{
		private DataCubeGrid dataCubeGrid1;
		private DataCube dataCube;
		private Panel folderPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox folderTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonButton browseButton;
		private System.ComponentModel.IContainer components = null;

		public BusinessObjectsControl1()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.dataCube = new GarteTo.Olap.DataCube();
			this.dataCubeGrid1 = new GarteTo.Examples.Olap.Controls.DataCubeGrid();
			this.folderPanel = new System.Windows.Forms.Panel();
			this.folderTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.browseButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.folderPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataCube
			// 
			this.dataCube.Caption = "Files";
			this.dataCube.Layout = "<?xml version=\"1.0\" encoding=\"utf-16\" standalone=\"yes\"?><root type=\"GarteTo.Olap.DataCubeSettings\" id=\"1\" version=\"2\">" +
				"<DataCubeLayout type=\"GarteTo.Olap.DataCubeLayout\" id=\"2\"><InactiveFields type=\"GarteTo.Olap.FieldsCollection\" id=\"3\" />" +
				"<YDimensions type=\"GarteTo.Olap.FieldsCollection\" id=\"4\"><Item type=\"GarteTo.Olap.Field\" id=\"5\" DisplayExpression=\"\" Expression=\"Extension\" Caption=\"File kind\" /></YDimensions>" +
				"<XDimensions type=\"GarteTo.Olap.FieldsCollection\" id=\"6\"><Item type=\"GarteTo.Olap.Field\" id=\"7\" DisplayExpression=\"\" Expression=\"getYear(LastWriteTime)\" Caption=\"Last written\" /></XDimensions>" +
				"<Facts type=\"GarteTo.Olap.FieldsCollection\" id=\"8\"><Item type=\"GarteTo.Olap.Field\" id=\"9\" DisplayExpression=\"\" Expression=\"1\" Caption=\"Files\" />" +
				"<Item type=\"GarteTo.Olap.Field\" id=\"10\" DisplayExpression=\"\" Expression=\"Length / 1024\" Caption=\"Size, KB\" /></Facts></DataCubeLayout></root>";
			this.dataCube.StyleSheet = GarteTo.Olap.StyleSheet.GetStyles()[3];
			// 
			// dataCubeGrid1
			// 
			this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
			this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataCubeGrid1.Location = new System.Drawing.Point(0, 30);
			this.dataCubeGrid1.Name = "dataCubeGrid1";
			this.dataCubeGrid1.Painter = new GarteTo.Olap.Windows.Forms.ProfessionalPainter();
			this.dataCubeGrid1.Size = new System.Drawing.Size(500, 270);
			this.dataCubeGrid1.Source = this.dataCube;
			this.dataCubeGrid1.TabIndex = 1;
			// 
			// folderPanel
			// 
			this.folderPanel.Controls.Add(this.folderTextBox);
			this.folderPanel.Controls.Add(this.browseButton);
			this.folderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.folderPanel.Location = new System.Drawing.Point(0, 0);
			this.folderPanel.Name = "folderPanel";
			this.folderPanel.Padding = new System.Windows.Forms.Padding(3);
			this.folderPanel.Size = new System.Drawing.Size(500, 30);
			this.folderPanel.TabIndex = 0;
			// 
			// folderTextBox
			// 
			this.folderTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.folderTextBox.Name = "folderTextBox";
			this.folderTextBox.ReadOnly = true;
			this.folderTextBox.TabIndex = 0;
			// 
			// browseButton
			// 
			this.browseButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(90, 24);
			this.browseButton.TabIndex = 1;
			this.browseButton.Values.Text = "Browse...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// BusinessObjectsControl1
			// 
			this.Controls.Add(this.dataCubeGrid1);
			this.Controls.Add(this.folderPanel);
			this.Name = "BusinessObjectsControl1";
			this.Size = new System.Drawing.Size(500, 300);
			this.folderPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Makes the files of the folder the cube's data source.
		/// </summary>
		private void ShowFolder(string path)
		{
			folderTextBox.Text = path;
			// GetFiles without arguments lists only the files directly in the folder, not those in
			// subfolders.
			dataCube.DataSource = new DirectoryInfo(path).GetFiles();
			dataCube.RaiseDataCubeChanged();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The folder the program runs in, until the user picks another.
			ShowFolder(Environment.CurrentDirectory);
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				// The dialog starts from the folder shown now; on cancel nothing changes.
				dialog.SelectedPath = folderTextBox.Text;
				if (dialog.ShowDialog() == DialogResult.OK)
					ShowFolder(dialog.SelectedPath);
			}
		}
	}
}
