// Stand-in for the product library's PDF export settings and their dialog.
using System.Windows.Forms;
using GarteTo.Olap.Windows.Forms;

namespace GarteTo.Olap.Export.Pdf
{
    public class PdfExportSettings
    {
    }

    public class PdfExportSettingsDialog : Form
    {
        private readonly PropertyGrid grid = new PropertyGrid { ToolbarVisible = false, SelectedObject = new PdfExportSettings() };

        public PdfExportSettingsDialog()
        {
            DialogLayout.Build(this, "PDF export settings", grid);
        }

        public PdfExportSettings ExportSettings
        {
            get { return (PdfExportSettings)grid.SelectedObject; }
        }
    }
}
