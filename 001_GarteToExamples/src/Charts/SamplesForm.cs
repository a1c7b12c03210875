/*
 * Builds a samples browser: at start it finds every concrete BaseUserControl type in its own
 * assembly, groups them into folder nodes by namespace and names each sample node after the type's
 * full name. Selecting a sample node creates that type once through reflection, caches it by node
 * and docks it in the host panel. The button then calls RunDesigner on the first control the host
 * panel holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarteTo.Examples.Charts.Controls;

namespace GarteTo.Examples.Charts
{
    /// <summary>
    /// The chart samples center: a tree of every sample grouped by its folder, the selected sample
    /// beside it and a command that opens the sample's chart designer.
    /// </summary>
    public class SamplesForm : Form
    {
        private TreeView treeView;
        private Panel topPanel;
        private DescriptionText descriptionLabel;
        private Button runDesignerButton;
        private Panel hostPanel;
        /// <summary>
        /// Each sample is created the first time its node is selected and then kept.
        /// </summary>
        private Dictionary<TreeNode, BaseUserControl> samples = new Dictionary<TreeNode, BaseUserControl>();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new SamplesForm());
        }

        public SamplesForm()
        {
            InitializeComponent();
            InitTree();
        }

        /// <summary>
        /// Controls are added host, top, tree, and docking lays out the last added first. So the
        /// tree takes the full left height, the top panel spans the rest and the host fills what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView = new TreeView();
            this.topPanel = new Panel();
            this.descriptionLabel = new DescriptionText();
            this.runDesignerButton = new Button();
            this.hostPanel = new Panel();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Dock = DockStyle.Left;
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.Width = 220;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.descriptionLabel);
            this.topPanel.Controls.Add(this.runDesignerButton);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Height = 32;
            this.topPanel.Name = "topPanel";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Dock = DockStyle.Fill;
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // runDesignerButton
            // 
            this.runDesignerButton.Dock = DockStyle.Right;
            this.runDesignerButton.Enabled = false;
            this.runDesignerButton.Name = "runDesignerButton";
            this.runDesignerButton.Text = "Run designer";
            this.runDesignerButton.Width = 110;
            this.runDesignerButton.Click += new EventHandler(this.runDesignerButton_Click);
            // 
            // hostPanel
            // 
            this.hostPanel.Dock = DockStyle.Fill;
            this.hostPanel.Name = "hostPanel";
            // 
            // SamplesForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.hostPanel);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.treeView);
            this.Name = "SamplesForm";
            this.Text = "Chart samples";
            this.topPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The sample's folder: the part of its namespace after ChartTypes or Charts, for example
        /// "Area" for GarteTo.Examples.ChartTypes.Area.
        /// </summary>
        private static string GetFolder(Type sampleType)
        {
            List<string> parts = sampleType.Namespace.Split('.').ToList();
            // Max picks the later marker when both occur; with neither, index is -1 and the whole
            // namespace is kept. For GarteTo.Examples.Charts.Bar.Stacked, Charts is at index 2, so
            // Skip(3) gives Bar.Stacked.
            int index = Math.Max(parts.IndexOf("ChartTypes"), parts.IndexOf("Charts"));
            return string.Join(".", parts.Skip(index + 1).ToArray());
        }

        /// <summary>
        /// One folder node per folder, holding a node for every sample in it; a sample node's name
        /// is its type's full name.
        /// </summary>
        private void InitTree()
        {
            var folders = typeof(SamplesForm).Assembly.GetTypes()
                .Where(t => typeof(BaseUserControl).IsAssignableFrom(t) && !t.IsAbstract)
                .GroupBy(t => GetFolder(t))
                .OrderBy(g => g.Key);
            foreach (var folder in folders)
            {
                TreeNode folderNode = this.treeView.Nodes.Add(folder.Key);
                folderNode.Tag = NodeType.Folder;
                foreach (Type sampleType in folder.OrderBy(t => t.Name))
                {
                    // The key is the full name so LoadSampleControl can find the type again; the
                    // text shows only the short name.
                    TreeNode sampleNode = folderNode.Nodes.Add(sampleType.FullName, sampleType.Name);
                    sampleNode.Tag = NodeType.Sample;
                }
            }
        }

        private BaseUserControl LoadSampleControl(TreeNode node)
        {
            BaseUserControl sample;
            if (!samples.TryGetValue(node, out sample))
            {
                // Only reached for nodes tagged Sample, whose Name is a type's full name set by
                // InitTree.
                sample = (BaseUserControl)Activator.CreateInstance(typeof(SamplesForm).Assembly.GetType(node.Name));
                sample.Dock = DockStyle.Fill;
                samples[node] = sample;
            }
            return sample;
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if ((NodeType)e.Node.Tag != NodeType.Sample)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                BaseUserControl sample = LoadSampleControl(e.Node);
                // Clear only detaches the previous sample without disposing it, so a cached
                // instance keeps its state when selected again.
                this.hostPanel.Controls.Clear();
                this.hostPanel.Controls.Add(sample);
                this.descriptionLabel.Text = e.Node.Parent.Text + ": " + e.Node.Text;
                this.runDesignerButton.Enabled = true;
                this.treeView.Focus();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The button is enabled only after a sample has been added, so the host panel holds that
        /// sample here.
        /// </summary>
        private void runDesignerButton_Click(object sender, EventArgs e)
        {
            ((BaseUserControl)this.hostPanel.Controls[0]).RunDesigner();
        }
    }
}
