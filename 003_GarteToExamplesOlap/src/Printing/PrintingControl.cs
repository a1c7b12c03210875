/*
 * Fills the purchases table on load, then offers a print preview and Excel, HTML and PDF export of
 * the purchases cube that the grid shows. OnLoad must run before any button click, because it sets
 * the connection string, fills the table that the cube reads through its two binding sources, and
 * creates the print settings. All three export handlers share one save dialog. Each one resets the
 * dialog's filter and default file name from the cube caption, then opens the written file.
 */
using System;
using System.Windows.Forms;

using GarteTo.Olap;
using GarteTo.Olap.Export.Pdf;
using GarteTo.Olap.Windows.Forms;

namespace GarteTo.Examples.Olap.Printing
{
    public partial class PrintingControl : UserControl
    {
        public PrintingControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lp.Localize();
            // The connection string is set here rather than in the designer, so it must be
            // assigned before Fill runs below.
            connection.ConnectionString = Utilites.GetNorthWindConnectionString();
            purchasesAdapter.Fill(northWindDataSet, "purchasesDataTable");
            // This is called after Fill, so the cube is signalled only once the table holds rows.
            purchasesDataCube.RaiseDataCubeChanged();

            printSettings = new DataCubePrintSettings();
            printSettings.DimensionsOnEveryPage = false;
            printSettings.FieldCaptionsOnEveryPage = false;
            printSettings.IgnoreColors = false;
            printSettings.TitleOnEveryPage = true;
        }

        /// <summary>
        /// This is null until OnLoad creates it. It persists between clicks, so settings chosen in
        /// the dialog carry over to the next preview.
        /// </summary>
        private DataCubePrintSettings printSettings;
        private void printButton_Click(object sender, EventArgs e)
        {
            using (PrintSettingsDialog dialog = new PrintSettingsDialog())
            {
                dialog.PrintSettings = printSettings;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The edited settings are kept only on OK; Cancel leaves the previous settings
                    // in place.
                    printSettings = dialog.PrintSettings;
                    purchasesDataCube.PrintPreview(printSettings);
                }
            }
        }

        private void toExcelButton_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
            saveFileDialog.FileName = purchasesDataCube.Caption;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                purchasesDataCube.ExportToExcel(saveFileDialog.FileName);
                // Starting a file path opens it with the application associated with its
                // extension.
                System.Diagnostics.Process.Start(saveFileDialog.FileName);
            }
        }

        private void toHTMLButton_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "HTML files (*.html)|*.html|All files (*.*)|*.*";
            saveFileDialog.FileName = purchasesDataCube.Caption;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                purchasesDataCube.ExportToHtml(saveFileDialog.FileName);
                System.Diagnostics.Process.Start(saveFileDialog.FileName);
            }
        }

        private void toPDFButton_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "PDF files (*.pdf)|*.pdf|All files (*.*)|*.*";
            saveFileDialog.FileName = purchasesDataCube.Caption;

            // The PDF options are asked for before the file name. Cancelling either dialog writes
            // nothing.
            using (PdfExportSettingsDialog dialog = new PdfExportSettingsDialog())
                if (dialog.ShowDialog() == DialogResult.OK)
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        purchasesDataCube.ExportToPdf(saveFileDialog.FileName, dialog.ExportSettings);
                        System.Diagnostics.Process.Start(saveFileDialog.FileName);
                    }
        }
    }
}
