/*
 * Wraps a grid from the OLAP library in a user control that has its own toolbar. The inner grid's
 * toolbar is switched off in InitializeComponent. Each button here calls one method of the inner
 * grid, and a wizard button is added in code. The public properties and internal methods pass
 * straight through to the inner grid. Its CellClick, DrawCell and DrawGridItem events are raised
 * again from this control with this control as sender. The constructor's order matters: the
 * toolbar must exist before the wizard button is added, and Localize must run after that button
 * exists.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GarteTo.Framework.Localization;
using GarteTo.Olap;
using GarteTo.Olap.Windows.Forms;
using Font = System.Drawing.Font;
using Size = System.Drawing.Size;

#endregion

namespace GarteTo.Examples.Olap.Controls
{
	public class DataCubeGrid :
		UserControl,
		ILocalize
	{
		private IContainer components;
		/// <summary>
		/// The inner grid: all data, calculation, printing and export go through it.
		/// </summary>
		private GarteTo.Olap.Windows.Forms.DataCubeGrid dataCubeGrid1;
		private ToolStrip toolBar;
		private ToolStripButton tsbOpen;
		private ToolStripButton tsbSave;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton tsbExportHTML;
		private ToolStripButton tsbExportExcel;
		private ToolStripButton tsbExportPdf;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton tsbPrintPreview;
		private ToolStripButton tsbPrint;
		private ToolStripButton tsbPrintSettings;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton tsbAutoRecalculate;
		private ToolStripButton tsbRecalculate;
		private ToolStripSeparator toolStripSeparator4;

		/// <summary>
		/// It is made when the field is initialised, before the constructor body runs. That lets
		/// InitDesignButton and Localize both use it.
		/// </summary>
		private readonly KryptonButton _designTemplateButton = new KryptonButton();

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    var resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCubeGrid));
            this.dataCubeGrid1 = new GarteTo.Olap.Windows.Forms.DataCubeGrid();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExportHTML = new System.Windows.Forms.ToolStripButton();
            this.tsbExportExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbExportPdf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAutoRecalculate = new System.Windows.Forms.ToolStripButton();
            this.tsbRecalculate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataCubeGrid1
            // 
            this.dataCubeGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataCubeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataCubeGrid1.Location = new System.Drawing.Point(0, 25);
            this.dataCubeGrid1.Name = "dataCubeGrid1";
            this.dataCubeGrid1.ShowToolBar = false;
            this.dataCubeGrid1.Size = new System.Drawing.Size(601, 498);
            this.dataCubeGrid1.TabIndex = 0;
            this.dataCubeGrid1.DrawCell += new GarteTo.Olap.DrawCellEventHandler(this.dataCubeGrid1_DrawCell);
            this.dataCubeGrid1.DrawGridItem += new GarteTo.Olap.DrawGridItemEventHandler(this.dataCubeGrid1_DrawGridItem);
            this.dataCubeGrid1.CellClick += new GarteTo.Olap.CellEventHandler(this.dataCubeGrid1_CellClick);
            // 
            // toolBar
            // 
            this.toolBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator1,
            this.tsbExportHTML,
            this.tsbExportExcel,
            this.tsbExportPdf,
            this.toolStripSeparator2,
            this.tsbPrintPreview,
            this.tsbPrint,
            this.tsbPrintSettings,
            this.toolStripSeparator3,
            this.tsbAutoRecalculate,
            this.tsbRecalculate,
            this.toolStripSeparator4});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(601, 25);
            this.toolBar.TabIndex = 1;
            this.toolBar.Text = "toolStrip1";
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpen.Image")));
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbOpen.Text = "toolStripButton1";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.Text = "toolStripButton2";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExportHTML
            // 
            this.tsbExportHTML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExportHTML.Image = ((System.Drawing.Image)(resources.GetObject("tsbExportHTML.Image")));
            this.tsbExportHTML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportHTML.Name = "tsbExportHTML";
            this.tsbExportHTML.Size = new System.Drawing.Size(23, 22);
            this.tsbExportHTML.Text = "toolStripButton3";
            this.tsbExportHTML.Click += new System.EventHandler(this.tsbExportHTML_Click);
            // 
            // tsbExportExcel
            // 
            this.tsbExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("tsbExportExcel.Image")));
            this.tsbExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportExcel.Name = "tsbExportExcel";
            this.tsbExportExcel.Size = new System.Drawing.Size(23, 22);
            this.tsbExportExcel.Text = "toolStripButton4";
            this.tsbExportExcel.Click += new System.EventHandler(this.tsbExportExcel_Click);
            // 
            // tsbExportPdf
            // 
            this.tsbExportPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExportPdf.Image = ((System.Drawing.Image)(resources.GetObject("tsbExportPdf.Image")));
            this.tsbExportPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportPdf.Name = "tsbExportPdf";
            this.tsbExportPdf.Size = new System.Drawing.Size(23, 22);
            this.tsbExportPdf.Text = "toolStripButton5";
            this.tsbExportPdf.Click += new System.EventHandler(this.tsbExportPdf_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrintPreview
            // 
            this.tsbPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrintPreview.Image")));
            this.tsbPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintPreview.Name = "tsbPrintPreview";
            this.tsbPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintPreview.Text = "toolStripButton6";
            this.tsbPrintPreview.Click += new System.EventHandler(this.tsbPrintPreview_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(23, 22);
            this.tsbPrint.Text = "toolStripButton7";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbPrintSettings
            // 
            this.tsbPrintSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrintSettings.Image")));
            this.tsbPrintSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintSettings.Name = "tsbPrintSettings";
            this.tsbPrintSettings.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintSettings.Text = "toolStripButton8";
            this.tsbPrintSettings.Click += new System.EventHandler(this.tsbPrintSettings_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAutoRecalculate
            // 
            this.tsbAutoRecalculate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAutoRecalculate.Image = ((System.Drawing.Image)(resources.GetObject("tsbAutoRecalculate.Image")));
            this.tsbAutoRecalculate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAutoRecalculate.Name = "tsbAutoRecalculate";
            this.tsbAutoRecalculate.Size = new System.Drawing.Size(23, 22);
            this.tsbAutoRecalculate.Text = "toolStripButton10";
            this.tsbAutoRecalculate.Click += new System.EventHandler(this.tsbAutoRecalculate_Click);
            // 
            // tsbRecalculate
            // 
            this.tsbRecalculate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRecalculate.Image = ((System.Drawing.Image)(resources.GetObject("tsbRecalculate.Image")));
            this.tsbRecalculate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRecalculate.Name = "tsbRecalculate";
            this.tsbRecalculate.Size = new System.Drawing.Size(23, 22);
            this.tsbRecalculate.Text = "toolStripButton11";
            this.tsbRecalculate.Click += new System.EventHandler(this.tsbRecalculate_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // DataCubeGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataCubeGrid1);
            this.Controls.Add(this.toolBar);
            this.Name = "DataCubeGrid";
            this.Size = new System.Drawing.Size(601, 523);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        #endregion

        #region Conctructor and constructor assistants

        /// <summary>
        /// InitializeComponent creates toolBar, which InitDesignButton adds to. Localize then sets
        /// the text on every button, including the wizard button.
        /// </summary>
        public DataCubeGrid()
		{
			InitializeComponent();
			InitDesignButton();
			Localize();
			// The button starts with the same checked state as the inner grid, so its first click
			// toggles from the right value.
			tsbAutoRecalculate.Checked = dataCubeGrid1.AutoRecalculate;
		}

		/// <summary>
		/// Hosts a styled button as the last item on the toolbar, after toolStripSeparator4, and
		/// wires it to open the inner grid's wizard. The "Run Wizard" text set here does not last,
		/// because Localize overwrites it.
		/// </summary>
		private void InitDesignButton()
		{
			_designTemplateButton.Text = "Run Wizard";
			_designTemplateButton.StateCommon.Content.ShortText.Font = new Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			_designTemplateButton.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(247, 246, 243);
			_designTemplateButton.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(215, 217, 218);
			_designTemplateButton.StateNormal.Back.ColorStyle = PaletteColorStyle.GlassFade;
			_designTemplateButton.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(200, 204, 208);
			_designTemplateButton.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(161, 169, 179);
			_designTemplateButton.StateNormal.Border.ColorStyle = PaletteColorStyle.GlassNormalFull;
			_designTemplateButton.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(255, 225, 103);
			_designTemplateButton.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(255, 249, 212);
			_designTemplateButton.OverrideDefault.Back.ColorStyle = PaletteColorStyle.GlassFade;
			// Keeps the hosted button at least 120 by 25 pixels so the toolbar, 25 pixels high,
			// cannot shrink it.
			_designTemplateButton.MinimumSize = new Size(120, 25);
			_designTemplateButton.Click += tsbRunDesigner_Click;

			// A ToolStrip can only hold ToolStripItems, so the button is wrapped in a
			// ToolStripControlHost before it is added.
			var toolStripButton = new ToolStripControlHost(_designTemplateButton);
			toolBar.Items.Add(toolStripButton);
		}

		#endregion

		#region Interface implementation

		/// <summary>
		/// Each label is looked up by a section name and a key, with an English text passed as the
		/// last argument. The buttons show only images, so this text serves as their tooltip rather
		/// than as visible captions. It can be called again to relabel the toolbar.
		/// </summary>
		public void Localize()
		{
			tsbOpen.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "Open", "Open");
			tsbSave.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "Save", "Save");
			tsbExportHTML.Text = Language.CurrentLanguage.GetString("Olap.Windows.Forms.DataCubeGrid", "ExportToHtml", "Export to HTML");
			tsbExportExcel.Text = Language.CurrentLanguage.GetString("Olap.Windows.Forms.DataCubeGrid", "ExportToExcel", "Export to Excel");
			tsbExportPdf.Text = Language.CurrentLanguage.GetString("Olap.Windows.Forms.DataCubeGrid", "ExportToPdf", "Export to PDF");
			tsbPrintPreview.Text = Language.CurrentLanguage.GetString("Olap.Windows.Forms.DataCubeGrid", "PrintPreview", "Print preview");
			tsbPrint.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "Print", "Print");
			tsbPrintSettings.Text = Language.CurrentLanguage.GetString("Olap.Windows.Forms.DataCubeGrid", "PrintSettings", "Print settings");
			tsbAutoRecalculate.Text = Language.CurrentLanguage.GetString("Olap.Windows.Forms.DataCubeGrid", "AutoRecalculate", "Auto recalculate");
			tsbRecalculate.Text = Language.CurrentLanguage.GetString("Olap.Windows.Forms.DataCubeGrid", "Recalculate", "Recalculate");
			// This replaces the "Run Wizard" text that InitDesignButton set.
			_designTemplateButton.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "Wizard", "Wizard");
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets painter.
		/// </summary>
		public Painter Painter
		{
			get
			{
				return dataCubeGrid1.Painter;
			}
			set
			{
				dataCubeGrid1.Painter = value;
			}
		}

		/// <summary>
		/// Gets or sets source.
		/// </summary>
		public DataCube Source
		{
			get
			{
				return dataCubeGrid1.Source;
			}
			set
			{
				dataCubeGrid1.Source = value;
			}
		}

		/// <summary>
		/// Gets or sets auto recalculate property.
		/// </summary>
		public bool AutoRecalculate
		{
			get
			{
				return dataCubeGrid1.AutoRecalculate;
			}
			set
			{
				dataCubeGrid1.AutoRecalculate = value;
			}
		}

		/// <summary>
		/// Gets or sets calculation mode property.
		/// </summary>
		public CalculationMode CalculationMode
		{
			get
			{
				return dataCubeGrid1.CalculationMode;
			}
			set
			{
				dataCubeGrid1.CalculationMode = value;
			}
		}

		/// <summary>
		/// Shows or hides only this control's toolbar; the inner grid's own toolbar stays off.
		/// </summary>
		public bool ShowToolBar
		{
			get
			{
				return toolBar.Visible;
			}
			set
			{
				toolBar.Visible = value;
			}
		}

		#endregion

		#region Methods

		internal void Recalculate()
		{
			dataCubeGrid1.Recalculate();
		}

		internal void RefreshDataCubeGrid()
		{
			dataCubeGrid1.RefreshDataCubeGrid();
		}

		/// <summary>
		/// True or false is passed through unchanged to the inner grid.
		/// </summary>
		internal void SetAllCollapsed(bool isColapse)
		{
			dataCubeGrid1.SetAllCollapsed(isColapse);
		}

		#endregion

		#region Event handling

		private void tsbRunDesigner_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.ShowWizardDialog();
		}

		private void tsbOpen_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.Open();
		}

		private void tsbSave_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.Save();
		}

		private void tsbExportHTML_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.ExportToHtml();
		}

		private void tsbExportExcel_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.ExportToExcel();
		}

		private void tsbExportPdf_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.ExportToPdf();
		}

		private void tsbPrintPreview_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.PrintPreview();
		}

		private void tsbPrint_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.Print();
		}

		private void tsbPrintSettings_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.ShowPrintSettingsDialog();
		}

		/// <summary>
		/// Flips the grid's setting, then reads it back, so the check mark shows the grid's actual
		/// value.
		/// </summary>
		private void tsbAutoRecalculate_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.AutoRecalculate = !dataCubeGrid1.AutoRecalculate;
			tsbAutoRecalculate.Checked = dataCubeGrid1.AutoRecalculate;
		}

		private void tsbRecalculate_Click(object sender, EventArgs e)
		{
			dataCubeGrid1.Recalculate();
		}

		private void dataCubeGrid1_CellClick(object sender, CellEventArgs e)
		{
			PerformCellClick(e);
		}

		private void dataCubeGrid1_DrawGridItem(object sender, DrawGridItemEventArgs e)
		{
			PerformDrawGridItem(e);
		}

		private void dataCubeGrid1_DrawCell(object sender, DrawCellEventArgs e)
		{
			PerformDrawCell(e);
		}

		#endregion

		/// <summary>
		/// Re-raises the inner grid's CellClick event, so subscribers get this wrapper, not the
		/// inner grid, as sender.
		/// </summary>
		public event CellEventHandler CellClick;

		private void PerformCellClick(CellEventArgs e)
		{
			// With no subscribers the event is null, and the click is dropped.
			if (CellClick != null)
			{
				CellClick(this, e);
			}
		}

		public event DrawCellEventHandler DrawCell;

		/// <summary>
		/// Called from the inner grid's DrawCell handler. The same event args object is passed on,
		/// so any change a subscriber makes to it is seen by the inner grid.
		/// </summary>
		private void PerformDrawCell(DrawCellEventArgs e)
		{
			if (DrawCell != null)
			{
				DrawCell(this, e);
			}
		}

		public event DrawGridItemEventHandler DrawGridItem;

		/// <summary>
		/// Same pattern as PerformDrawCell, for grid items instead of cells; it does nothing when
		/// no handler is attached.
		/// </summary>
		private void PerformDrawGridItem(DrawGridItemEventArgs e)
		{
			if (DrawGridItem != null)
			{
				DrawGridItem(this, e);
			}
		}
	}
}
