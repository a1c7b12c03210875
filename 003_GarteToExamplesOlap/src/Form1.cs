/*
 * Runs a Windows Forms browser for OLAP samples. A tree on the left lists sample controls grouped
 * under folders. Picking a sample creates its control once, hosts it on the Sample tab, and opens
 * its code and description HTML pages when those files exist. InitTree builds the tree through
 * AddNode, which puts a SampleTag on every node and appends each sample node to _selectableNodes
 * in build order; that list is the shared state behind the Previous/Next navigator buttons. On
 * load, if the current language is still the default one, a language dialog can rebuild the tree
 * in the chosen language and restore the earlier selection by its index path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using GarteTo.Examples.Olap.Controls;
using GarteTo.Framework.Utilities;
using GarteTo.Framework.Localization;
using GarteTo.Examples.Olap.GettingStarted;
using GarteTo.Examples.Olap.DataCubeView;
using GarteTo.Examples.Olap.Expressions;
using GarteTo.Examples.Olap.BusinessObjects;
using GarteTo.Examples.Olap.AdoSources;
using GarteTo.Examples.Olap.TimeSpan;
using GarteTo.Examples.Olap.GroupingViaExpressions;
using GarteTo.Examples.Olap.CustomFunction;
using GarteTo.Examples.Olap.CellSourceRows;
using GarteTo.Examples.Olap.Printing;
using GarteTo.Examples.Olap.CustomGrouping;
using GarteTo.Examples.Olap.CustomAggregation;
using GarteTo.Examples.Olap.UsingWithChart;
using GarteTo.Examples.Olap.Styles;
using GarteTo.Examples.Olap.Localization;
using GarteTo.Examples.Olap.ConditionStyle;
using GarteTo.Examples.Olap.CustomCellDrawing;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace GarteTo.Examples.Olap {
	public partial class Form1 : KryptonForm {
        #region Fields
        /// <summary>
        /// Sample nodes only, in the order InitTree adds them. A node's index here is its place in
        /// the Previous/Next sequence, so folders must never be added. InitTree empties and refills
        /// this list together with the tree.
        /// </summary>
        private List<TreeNode> _selectableNodes = new List<TreeNode>();
        #endregion

        #region Constructor/Destructor
		/// <summary>
		/// Localize must run after InitializeComponent, because it writes to the navigator pages
		/// and buttons that InitializeComponent creates.
		/// </summary>
		public Form1() {
            ActivationUtils.SuppressActivation();
			InitializeComponent();
			Localize();
        }
        #endregion

        #region Utilities
        /// <summary>
        ///  Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.DoEvents();
            // An exception left from a handler is reported, and the samples center goes on.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
            // Blocks until the form is closed. Any exception that escapes an event handler on this
            // thread goes to the ThreadException handler above.
            Application.Run(new Form1());
        }
        #endregion
                
        #region Methods
        /// <summary>
        /// A null control type makes a folder, and any other type makes a sample. This overload
        /// passes empty strings for both HTML file names.
        /// </summary>
        private TreeNode AddNode(string text, Type controlType, TreeNode parent, string description, params object[] parameters) {
            return AddNode(text, controlType, parent, description, "", "", controlType != null ? NodeType.Sample : NodeType.Folder, parameters);
        }

        /// <summary>
        /// Folders always get the closed-folder picture. Sample nodes take their image
        /// from UseTreeImageAttribute on the control type, and only sample nodes are added to the
        /// Previous/Next list. The tag keeps everything AfterSelect needs to show the sample.
        /// </summary>
        private TreeNode AddNode(string text, Type controlType, TreeNode parent, string description, string htmlCode, string htmlDescription, NodeType nodeType, params object[] parameters) {
            TreeNode node = new TreeNode(text);
            if(nodeType == NodeType.Folder) {
                node.ImageIndex = (int)TreeImages.FolderClosed;
            } else {
                node.ImageIndex = (int)UseTreeImageAttribute.GetImage(controlType);
                _selectableNodes.Add(node);
            }
            // The selected image is set equal to the normal image so a node keeps its picture when
            // selected. For folders, AfterExpand and AfterCollapse later swap both images
            // together.
            node.SelectedImageIndex = node.ImageIndex;
            // A null parent puts the node at the top level of the tree.
            if(parent != null) {
                parent.Nodes.Add(node);
            } else {
                this.treeView1.Nodes.Add(node);
            }
            // The tag carries the control type, texts, HTML file names and node type.
            // LoadSampleControl later caches the created control in the same tag, which is how
            // InitTree finds controls to dispose.
            node.Tag = new SampleTag(controlType,
                description,
                htmlCode,
                htmlDescription,
                nodeType, 
                parameters);           
            return node;
        }

        /// <summary>
        /// The language check runs before base.OnLoad. So the Load event, and with it the InitTree
        /// call in Form1_Load, happens after any language change, and the tree is built with the
        /// chosen strings.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            if(Language.CurrentLanguage == Language.DefaultLanguage) {
                // Shown only while the current language equals the default. Once another language
                // is set, later loads skip the dialog.
                SelectLanguage();                
                Localize();
            }
            // Applies the provider's bindings, such as the form title bound in the designer file,
            // in the current language.
            this.lp.Localize();
            base.OnLoad(e);
        }

        /// <summary>
        /// Rebuilds the tree in a newly chosen language and reselects the same position by walking
        /// index paths. This relies on InitTree producing the same shape in every language.
        /// </summary>
        private void SelectLanguage() {
            DialogResult result;
            using(var selectLanguageForm = new SelectLanguageForm()) {
                selectLanguageForm.IsVisiblePanel = false;
                // The dialog result is kept after the using block disposes the form, so disposal
                // happens whatever the choice was.
                result = selectLanguageForm.ShowDialog();
            }
            // On Cancel, or any result other than OK, the tree and selection are left as they are.
            if(result == DialogResult.OK) {
                // Suppresses tree redraws while it is cleared, rebuilt, expanded and walked.
                // EndUpdate below ends this before the selection is set.
                this.treeView1.BeginUpdate();
                TreeNode selectedNode = this.treeView1.SelectedNode;
                List<int> nodesIndexes = new List<int>();
                // Collects indexes from the selected node up to the root, so the last entry is the
                // top-level index. Example: the third child of the second top-level node gives [2,
                // 1].
                while(selectedNode != null) {
                    nodesIndexes.Add(selectedNode.Index);
                    selectedNode = selectedNode.Parent;
                }
                // Replaces every node, so the old selected node cannot be reused. Only its index
                // path survives the rebuild.
                InitTree();
                this.treeView1.ExpandAll();
                // With [2, 1] this starts at Nodes[1]. If nothing was selected, the list is empty,
                // and selectedNode stays null from the walk above.
                if(nodesIndexes.Count > 0) {
                    selectedNode = this.treeView1.Nodes[nodesIndexes[nodesIndexes.Count - 1]];
                }
                // Descends from the second-to-last entry toward the first. With [2, 1] the only
                // step is index 0, giving Nodes[1].Nodes[2].
                for(int index = nodesIndexes.Count - 2; index >= 0; index--) {
                    selectedNode = selectedNode.Nodes[nodesIndexes[index]];
                }
                this.treeView1.EndUpdate();
                // Set after EndUpdate. When the path was empty this assigns null, replacing the
                // first-node selection that InitTree made.
                this.treeView1.SelectedNode = selectedNode;
            }
        }

        /// <summary>
        /// Wired to the Load event in the designer file. It is raised from base.OnLoad at the end
        /// of OnLoad.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            InitTree();

        }

        void InitTree() {
            // Clear both the tree and the sample list together, so that Previous/Next indexes
            // never point at nodes from an earlier build. The samples made for those nodes are
            // not shown again, so they are released.
            foreach(TreeNode node in _selectableNodes) {
                // The direct cast holds because AddNode gives every node it lists here a
                // SampleTag.
                SampleTag tag = (SampleTag)node.Tag;
                if(tag.Control != null)
                    tag.Control.Dispose();
            }
            this.treeView1.Nodes.Clear();
            _selectableNodes.Clear();
            //-------------------------------------GETTING STARTED
            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "GettingStarted", "Getting Started"),
                typeof(GettingStartedControl), null,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "GettingStartedDescription", "A simple example of the Data Cube component. The NorthWind data base is used as a data source. Products grouped by categories are specified in Y dimensions. Names of customer firms are specified in X dimensions. Price per unit and quantity of the purchased products are specified as facts."));
            
            //-------------------------------------APPEARANCE
            TreeNode appearanceTreeNode = AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "Appearance", "Appearance"),
                null, null,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "AppearanceDescription", "Examples which demonstrate the pivot table appearance modification options."));

            // The second argument is the sample's control type, and the third argument is the
            // folder node, so this sample is nested under Appearance. The order of these calls is
            // the Previous/Next order.
            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "GridStylesUse", "Grid styles use"),
                typeof(StylesControl), appearanceTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "GridStylesUseDescription", "This example demonstrates how to set various styles and specify drawing methods to pivot table. You may select any drawing method and any available built-in styles."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "StylesByCondition", "Styles by condition"),
                typeof(ConditionStyleControl), appearanceTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "StylesByConditionDescription", "This example demonstrates how to assign cell drawing style according to the cell type and content. Here you may set a value used in condition for fact cell and dimension selection. Fact cells are drawn in a specified style if their value is greater than the specified one. Dimensions cells are drawn in a specified style if cell content starts with the assigned substring."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CustomCellDrawing", "Custom cell drawing"),
                typeof(CustomCellDrawingControl), appearanceTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CustomCellDrawingDescription", "This example demonstrates how to specify custom drawing for some table cells. If the fact value represents percentage, pie chart is drawn in the cell. An icon is drawn for dimension cells which correspond to the total."));

            //-------------------------------------DATA SOURCES
            TreeNode dataSourcesTreeNode = AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "DataSources", "Data sources"),
                null, null,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "DataSourcesDescription", "These examples demonstrate work with data sources."));

            // Each GetString call reads text from the samples center section by key. Its last
            // argument is the English text written here.
            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "ADO.NETSources", "ADO.NET sources"),
                typeof(AdoSourcesControl), dataSourcesTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "ADO.NETSourcesDescription", "The use of ADO.NET (Data Table) objects as a data source. Data uploading is carried out from the NorthWind data base."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "BusinessObjects_1", "Business objects_1"),
                typeof(BusinessObjectsControl), dataSourcesTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "BusinessObjects_1Description", "This example demonstrates how to use business objects as a data source. Also here you learn about the ability to access the data source nested collections. A list of objects representing an employee is specified as a data source here. Each employee has his/her own list of objects representing performed work."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "BusinessObjects_2", "Business objects_2"),
                typeof(BusinessObjectsControl1), dataSourcesTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "BusinessObjects_2Description", "This example represents statistic information on files in the indicated directory. The FileInfo objects array is used as a data source for the DataCube. "));

            //-------------------------------------GETTING DATA
            TreeNode gettingDataTreeNode = AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "GettingData", "Getting data"),
                null, null,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "GettingDataDescription", "This samples group demonstrates the ability to get data in the calculated pivot table."));

            // Under Getting data. Eighteen sample nodes in all are added in this method, six
            // folders, and one top-level sample.
            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CellSource", "Cell source"),
                typeof(CellSourceRowsControl), gettingDataTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CellSourceDescription", "This example shows how to determine a list of data source strings used for cell value calculation by the pivot table cell. Moreover, this example demonstrates how to obtain additional information on a cell. Click the required cell. Pay attention to the output strings list. Here you can change the input data. The changes take effect when pivot table recalculation occurs. "));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "DataCubeViewUse", "DataCubeView use"),
                typeof(DataCubeViewControl), gettingDataTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "DataCubeViewUseDescription", "This example shows how to get a data cube slice by any dimension."));

            //-------------------------------------EXPRESSIONS
            TreeNode expressionsTreeNode = AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "ExpressionsUse", "Expressions use"),
                null, null,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "ExpressionsUseDescription", "This group of examples demonstrates expressions use abilities."));

            // Expressions folder samples follow the Getting data samples in the Previous/Next
            // sequence.
            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "Expressions", "Expressions"),
                typeof(ExpressionsControl), expressionsTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "ExpressionsDescription", "Special expression language used in SharpShooter OLAP performs an unmatched flexibility while using the source data. This example shows how to use expressions. Purchase and sale dates are grouped here in periods by years with the help of expressions. The field indicated in the facts table represents the total sum taking into account the amount of purchased goods, their price and discount."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "TimeSpan", "Time span"),
                typeof(TimeSpanControl), expressionsTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "TimeSpanDescription", "This example shows how to use functions of date in expressions. Purchase and sale dates are grouped here by different periods of time with help of the expression. Please, pay attention to the fields expressions for Y dimension."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "GroupingViaExpresions", "Grouping through expressions"),
                typeof(GroupingViaExpressionsControl), expressionsTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "GroupingViaExpresionsDescription", "This example demonstrates the grouping of product units values. The grouping is carried out by the first letters of a value. SubString() string function is used for grouping in the Product Group field."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CustomFunction", "Custom function"),
                typeof(CustomFunctionControl), expressionsTreeNode,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CustomFunctionDescription", "Expression language in SharpShooter OLAP allows a user to define and use custom functions. This ability is shown in this example. ConvertCurency() custom function is defined and used here. The function converts product price from one currency into another. As a result, product price is given in four different currencies in the table."));

            //-------------------------------------OTHER FEATURES
            TreeNode otherFeatures = AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "OtherFeatures", "Other features"),
                null, null,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "OtherFeaturesDescription", "Other SharpShooter OLAP features."));

            // Other features samples come after the expressions samples in the Previous/Next
            // sequence.
            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "PrintingAndExport", "Printing and Export"),
                typeof(PrintingControl), otherFeatures,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "PrintingAndExportDescription", "This example demonstrates how to print a calculated pivot table and export it to different formats. The current pivot table configuration is printed and exported. Please pay attention to the Print Settings dialog box allowing to specify additional print options."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "Localization", "Localization"),
                typeof(LocalizationControl), otherFeatures,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "LocalizationDescription", "The components included in the SharpShooter OLAP package can be localized. This example shows how to specify any of localization languages available in the OLAP ModelKit package."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CustomGrouping", "CustomGrouping"),
                typeof(CustomGroupingControl), otherFeatures,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CustomGroupingDescription", "This example demonstrates how to design pivot table groups. Purchasing countries grouped by parts of the world are placed in Y dimension. The groupings managing dialog box is available from the field contextual menu. In this particular case, it is necessary to select the Group settings option after the right click on the Part of world field title."));

            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CustomAggregation", "CustomAggregation"),
                typeof(CustomAggregationControl), otherFeatures,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "CustomAggregationDescription", "SharpShooter OLAP features abundance of imbedded aggregate functions. In addition, the product enables to create custom aggregate functions. This example shows how to create Custom aggregate function which returns the number of elements having value that is greater than the specified one."));

            //-------------------------------------USING WITH CHARTS
            TreeNode usingWithChart = AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "UsingWithCharts", "Using with charts"),
                null, null,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "UsingWithChartsDescription", "Using SharpShooter OLAP features with charts."));

            // The last sample added, so it is the final entry of _selectableNodes, where Next is
            // disabled.
            AddNode(
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "UsingCharts", "Using charts"),
                typeof(ChartsExample), usingWithChart,
                Language.CurrentLanguage.GetString("Olap.SamplesCenter", "UsingChartsDescription", "This example demonstrates the use of the data cube as a data source for charts."));

            // Expanding raises AfterExpand for the folders, which switches them to the open-folder
            // image.
            this.treeView1.ExpandAll();
            // The first top-level node is Getting Started. Selecting it raises AfterSelect, so
            // that sample is loaded and shown.
            this.treeView1.SelectedNode = this.treeView1.Nodes[0];            
        }

        /// <summary>
        /// Folder nodes only update the description text and the Previous/Next buttons. Everything
        /// else is done only for nodes whose tag has a control type.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e) {
            // The wait cursor covers sample creation, which can be slow. The finally block
            // restores the default cursor even when loading throws.
            Cursor = Cursors.WaitCursor;

            try {
                if(e.Node != null) {
                    SampleTag tag = e.Node.Tag as SampleTag;
                    // Runs for folders as well as samples. Folders carry their own description
                    // text.
                    descriptionLabel.Text = tag.Description;
                    // Runs before any sample loading, so the buttons reflect the new node even if
                    // creating the control fails.
                    SetNextPreviousButtonState(e.Node);
                    // A folder leaves the hosted sample and the Code and Description pages exactly
                    // as the last sample left them.
                    if(tag.ControlType != null) {
                        Control sampleControl = LoadSampleControl(tag);
                        ShowSample(sampleControl);
                        // Each of these two calls selects its page when the page is shown. The
                        // description page is handled second, so it ends up selected when both
                        // pages are visible.
                        ShowCodePage(tag);
                        ShowDiscriptionPage(tag);
                    }
                }
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates each sample's control once, through its type's parameterless constructor, and
        /// stores it in the tag. Revisiting a node reuses that instance with its state intact until
        /// InitTree disposes it.
        /// </summary>
        private Control LoadSampleControl(SampleTag tag) {
            Control sampleControl = tag.Control;
            if(sampleControl == null) {
                sampleControl = (Control)Activator.CreateInstance(tag.ControlType);
                sampleControl.Dock = DockStyle.Fill;
                tag.Control = sampleControl;
            }
            return sampleControl;
        }
                
        /// <summary>
        /// hostPanel holds at most one sample control. A displaced sample is only removed, not
        /// disposed, so it stays cached in its tag for reuse.
        /// </summary>
        private void ShowSample(Control newSample) {
            Control oldSample = null;
            if(hostPanel.Controls.Count != 0) {
                oldSample = hostPanel.Controls[0];
            }
            // Reference comparison. Reselecting the sample already shown changes nothing.
            if(oldSample != newSample) {
                if(oldSample != null) {
                    hostPanel.Controls.Remove(oldSample);
                }
                hostPanel.Controls.Add(newSample);
            }
        }

        /// <summary>
        /// Hides the Description tab when there is no HTML file for it. Otherwise it points the
        /// browser at the samples path joined to the file name and brings the tab to the front.
        /// </summary>
        private void ShowDiscriptionPage(SampleTag tag) {
            if (IsNotVisiblePage(tag.HtmlDescription)) {
                this.descriptionPage.Visible = false;
            } else {
                this.descriptionPage.Visible = true;
                // The samples path and the file name are joined by plain string concatenation,
                // with nothing added between them.
                this.descriptionBrowser.Url = new Uri(Utilites.GetHtmlSamplesPath()+tag.HtmlDescription, UriKind.Absolute);
                this.tabPanel.SelectedPage = this.descriptionPage;
            }
        }

        /// <summary>
        /// Same rule as the description page, applied to the code HTML file and the Code tab.
        /// </summary>
        private void ShowCodePage(SampleTag tag) {
            if (IsNotVisiblePage(tag.HtmlCode)) {
                this.codePage.Visible = false;
            } else {
                this.codePage.Visible = true;
                this.codeBrowser.Url = new Uri(Utilites.GetHtmlSamplesPath()+tag.HtmlCode, UriKind.Absolute);
                this.tabPanel.SelectedPage = this.codePage;
            }
        }

        private void button1_Click(object sender, EventArgs e) {
            Close();
        }

		/// <summary>
		/// Public entry for re-reading navigator texts. It is called from the constructor and again
		/// after a new language is chosen in OnLoad.
		/// </summary>
		public void Localize() {
            LocalizeNavigator();
		}

        /// <summary>
        /// Tab captions come from one string section, and the Previous/Next captions from a common
        /// strings section. Each call has an English text as its last argument.
        /// </summary>
        private void LocalizeNavigator() {
            samplePage.Text = Language.CurrentLanguage.GetString("Reporting.SamplesCenter", "SampleTab", "Sample");
            codePage.Text = Language.CurrentLanguage.GetString("Reporting.SamplesCenter", "CodeTab", "Code");
            descriptionPage.Text = Language.CurrentLanguage.GetString("Reporting.SamplesCenter", "DescriptionTab", "Description");
            tabPanel.Button.PreviousButton.Text = Language.CurrentLanguage.GetString("Reporting.CommonStrings", "Previous", "< Previous");
            tabPanel.Button.NextButton.Text = Language.CurrentLanguage.GetString("Reporting.CommonStrings", "Next", "Next >");
        }

        private void list_AfterExpand(object sender, TreeViewEventArgs e) {
            // AddNode gives every node a SampleTag, so the as cast does not produce null for nodes
            // built here.
            SampleTag tag = e.Node.Tag as SampleTag;
            // Only folders switch between the open-folder image and the closed-folder image.
            // Sample nodes keep the image chosen by their attribute.
            if (tag.NodeType == NodeType.Folder) {  
                e.Node.ImageIndex = (int)TreeImages.FolderOpened;
                e.Node.SelectedImageIndex = (int)TreeImages.FolderOpened;
            }
        }

        /// <summary>
        /// Mirror of list_AfterExpand: folders go back to the closed-folder image, and sample nodes
        /// keep theirs.
        /// </summary>
        private void list_AfterCollapse(object sender, TreeViewEventArgs e) {
            SampleTag tag = e.Node.Tag as SampleTag;
            if (tag.NodeType == NodeType.Folder) {  
                e.Node.ImageIndex = (int)TreeImages.FolderClosed;
                e.Node.SelectedImageIndex = (int)TreeImages.FolderClosed;
            }
        }

        private void tabPanel_NextAction ( object sender, DirectionActionEventArgs e ) {
            SelectNextSample();
        }

        /// <summary>
        /// IndexOf returns -1 when a folder is selected, so the bounds check blocks any move. With
        /// 18 samples, position 17 is the last entry and has no next. Setting SelectedNode raises
        /// AfterSelect, which loads the sample and updates the buttons.
        /// </summary>
        private void SelectNextSample() {
            int position = _selectableNodes.IndexOf(treeView1.SelectedNode);
            if (position >= 0 && position < _selectableNodes.Count - 1) {
                treeView1.SelectedNode = _selectableNodes[position + 1];
            }
        }

        private void tabPanel_PreviousAction ( object sender, DirectionActionEventArgs e ) {
            SelectPreviousSample();
        }

        /// <summary>
        /// Position 0 has no previous sample, and -1 (a folder) fails the lower bound. Otherwise
        /// this steps one entry back in build order.
        /// </summary>
        private void SelectPreviousSample() {
            int position = _selectableNodes.IndexOf(treeView1.SelectedNode);
            if (position >= 1 && position < _selectableNodes.Count) {
                treeView1.SelectedNode = _selectableNodes[position - 1];
            }
        }		
		
		/// <summary>
		/// Hands the link string in GarteToLink to Process.Start. The designer file wires this
		/// handler to the link button in the header panel.
		/// </summary>
		private void perpetuumLinkButton_Click (object sender, EventArgs e) {
            System.Diagnostics.Process.Start(GarteToLink);
		}

        /// <summary>
        /// A folder, at -1, disables both buttons. Position 0 disables only Previous, and the last
        /// position disables only Next. With 18 samples, position 5 enables both.
        /// </summary>
        private void SetNextPreviousButtonState ( TreeNode node ) {
            int position = _selectableNodes.IndexOf(node);
            tabPanel.Button.PreviousButtonDisplay = (position == -1 || position < 1) ? ButtonDisplay.ShowDisabled : ButtonDisplay.ShowEnabled;
            tabPanel.Button.NextButtonDisplay = (position == -1 || position >= _selectableNodes.Count - 1) ? ButtonDisplay.ShowDisabled : ButtonDisplay.ShowEnabled;
        }

        /// <summary>
        /// True when there is no samples path, no file name, or no file at the joined path. A true
        /// result hides the page, so a missing HTML file never reaches the browser.
        /// </summary>
        private bool IsNotVisiblePage(string fileName) {
            return Utilites.GetHtmlSamplesPath() == null || fileName == null || !File.Exists(Utilites.GetHtmlSamplesPath()+fileName);
        }
        #endregion
    }
}
