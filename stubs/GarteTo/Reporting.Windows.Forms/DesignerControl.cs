// Stand-in for the product's report designer surface: it shows the attached template's structure,
// the subreport templates its resolver offers and the export formats registered.
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GarteTo.Reporting.Components;
using GarteTo.Reporting.DOM;
using GarteTo.Reporting.Export;

namespace GarteTo.Reporting.Windows.Forms
{
    public class DesignerControl : UserControl
    {
        private readonly TreeView structure = new TreeView { Dock = DockStyle.Fill };
        private readonly ListBox subReports = new ListBox { Dock = DockStyle.Right, Width = 200 };
        private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 40 };
        private IResolveSubReport subReportsResolver;
        private ReportManager dataSourceManager;
        private bool showDesignTimeWarnings;
        private string filePath;

        public DesignerControl()
        {
            Controls.Add(structure);
            Controls.Add(subReports);
            Controls.Add(status);
            ShowStatus();
        }

        /// <summary>
        /// Finds the templates that subreports name; its templates are listed beside the
        /// structure.
        /// </summary>
        public IResolveSubReport SubReportsResolver
        {
            get { return subReportsResolver; }
            set
            {
                subReportsResolver = value;
                subReports.Items.Clear();
                subReports.Items.Add("Subreport templates:");
                if (value != null)
                    foreach (string name in value.GetAvailableTemplateNames())
                        subReports.Items.Add(name);
            }
        }

        public ReportManager DataSourceManager
        {
            get { return dataSourceManager; }
            set
            {
                dataSourceManager = value;
                ShowStatus();
            }
        }

        public bool ShowDesignTimeWarnings
        {
            get { return showDesignTimeWarnings; }
            set
            {
                showDesignTimeWarnings = value;
                ShowStatus();
            }
        }

        /// <summary>
        /// Shows the document's elements as a tree; a subreport shows the template its
        /// TemplateName leads to through the resolver.
        /// </summary>
        public void AttachDocument(FileReportSlot slot, Document document)
        {
            structure.Nodes.Clear();
            structure.Nodes.Add(Node(document.Root));
            structure.ExpandAll();
            filePath = slot.FilePath;
            ShowStatus();
        }

        private TreeNode Node(XElement element)
        {
            string type = (string)element.Attribute("type") ?? element.Name.LocalName;
            TreeNode node = new TreeNode(((string)element.Attribute("Name") ?? element.Name.LocalName) + " (" + type.Substring(type.LastIndexOf('.') + 1) + ")");
            foreach (XElement child in element.Elements())
                node.Nodes.Add(Node(child));
            string templateName = (string)element.Attribute("TemplateName");
            if (templateName != null && subReportsResolver != null)
            {
                Document template = subReportsResolver.GetSubReportTemplate(templateName);
                node.Nodes.Add(template == null ? new TreeNode(templateName + ": no such template") : Node(template.Root));
            }
            return node;
        }

        private void ShowStatus()
        {
            status.Text = (filePath ?? "No template") + "\nExport formats: " + string.Join(", ", ExportFilter.Registered.Select(f => f.Format).ToArray())
                + (showDesignTimeWarnings ? "; design-time warnings on" : "")
                + (dataSourceManager == null ? "" : "; reports: " + dataSourceManager.Reports.Count);
        }
    }
}
