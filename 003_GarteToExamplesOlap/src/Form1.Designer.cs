namespace GarteTo.Examples.Olap {
    partial class Form1 {

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private readonly string GarteToLink = "http://www.vendor.example";
        
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager( typeof( Form1 ) );
            this.lp = new GarteTo.Framework.Localization.LocalizationProvider( this.components );
            this.panel1 = new System.Windows.Forms.Panel();
            this.perpetuumLinkButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.treeImages = new System.Windows.Forms.ImageList( this.components );
            this.kryptonPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette( this.components );
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager( this.components );
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tabPanel = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.samplePage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.hostPanel = new System.Windows.Forms.Panel();
            this.codePage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.codeBrowser = new System.Windows.Forms.WebBrowser();
            this.descriptionPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.descriptionBrowser = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.descriptionLabel = new GarteTo.Examples.Olap.Controls.DescriptionText();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPanel)).BeginInit();
            this.tabPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.samplePage)).BeginInit();
            this.samplePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codePage)).BeginInit();
            this.codePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionPage)).BeginInit();
            this.descriptionPage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lp
            // 
            this.lp.SetLocalization( this.lp,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.perpetuumLinkButton);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lp.SetLocalization( this.panel1,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(832, 81);
            this.panel1.TabIndex = 0;
            // 
            // perpetuumLinkButton
            // 
            this.perpetuumLinkButton.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.lp.SetLocalization( this.perpetuumLinkButton,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            this.perpetuumLinkButton.Location = new System.Drawing.Point(631, 23);
            this.perpetuumLinkButton.Name = "perpetuumLinkButton";
            this.perpetuumLinkButton.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(229)))), ((int)(((byte)(234)))));
            this.perpetuumLinkButton.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(169)))), ((int)(((byte)(187)))));
            this.perpetuumLinkButton.OverrideDefault.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;
            this.perpetuumLinkButton.Size = new System.Drawing.Size(176, 33);
            this.perpetuumLinkButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.perpetuumLinkButton.StateCommon.Border.Rounding = 0;
            this.perpetuumLinkButton.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(229)))), ((int)(((byte)(234)))));
            this.perpetuumLinkButton.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(169)))), ((int)(((byte)(187)))));
            this.perpetuumLinkButton.StateNormal.Back.ColorAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.perpetuumLinkButton.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;
            this.perpetuumLinkButton.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.perpetuumLinkButton.StateNormal.Border.Rounding = 0;
            this.perpetuumLinkButton.TabIndex = 1002;
            this.perpetuumLinkButton.TabStop = false;
            this.perpetuumLinkButton.Values.Text = "www.vendor.example";
            this.perpetuumLinkButton.Click += new System.EventHandler(this.perpetuumLinkButton_Click); 
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.lp.SetLocalization( this.pictureBox2,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            this.pictureBox2.Location = new System.Drawing.Point(822, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(10, 81);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.lp.SetLocalization( this.pictureBox1,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(403, 81);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.treeImages;
            this.lp.SetLocalization( this.treeView1,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(180, 517);
            this.treeView1.TabIndex = 2;
            this.treeView1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.list_AfterCollapse);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.list_AfterExpand);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            
            // 
            // treeImages
            // 
            this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImages.ImageStream")));
            this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImages.Images.SetKeyName(0, "olap_tree.png");
            this.treeImages.Images.SetKeyName(1, "opened_folder16.png");
            this.treeImages.Images.SetKeyName(2, "closed_folder16.png");
            this.treeImages.Images.SetKeyName(3, "chart_tree.png");
            this.treeImages.Images.SetKeyName(4, "olap_tree.png");
            this.treeImages.Images.SetKeyName(5, "imk_tree.png");
            this.treeImages.Images.SetKeyName(6, "report_tree.png");
            this.treeImages.Images.SetKeyName(7, "chart_tree.png");
            this.lp.SetLocalization( this.treeImages,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            // 
            // kryptonPalette
            // 
            this.kryptonPalette.BasePaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.kryptonPalette.ToolMenuStatus.ToolStrip.ToolStripGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(249)))));
            this.kryptonPalette.ToolMenuStatus.UseRoundedEdges = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lp.SetLocalization( this.kryptonPalette,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPalette = this.kryptonPalette;
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Custom;
            this.lp.SetLocalization( this.kryptonManager,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization( this.kryptonSplitContainer1,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 81);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.treeView1);
            this.lp.SetLocalization( this.kryptonSplitContainer1.Panel1,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.tabPanel);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.lp.SetLocalization( this.kryptonSplitContainer1.Panel2,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            this.kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(832, 517);
            this.kryptonSplitContainer1.SplitterDistance = 180;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // tabPanel
            //
            this.tabPanel.Bar.BarFirstItemInset = 5;
            this.tabPanel.Bar.ItemMinimumSize = new System.Drawing.Size(120, 20);
            // Override various appearance settings
            this.tabPanel.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.RoundedEqualLarge;
            this.tabPanel.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.tabPanel.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.tabPanel.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tabPanel.Button.NextButton.AllowInheritImage = false;
            this.tabPanel.Button.NextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            this.tabPanel.Button.NextButton.Text = "Next >";
            this.tabPanel.Button.NextButton.UniqueName = "BBA6F984C0BE4194929D2BF2ACD63491";
            this.tabPanel.Button.NextButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.None;
            this.tabPanel.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.ShowEnabled;
            this.tabPanel.Button.PreviousButton.AllowInheritImage = false;
            this.tabPanel.Button.PreviousButton.Text = "< Previous";
            this.tabPanel.Button.PreviousButton.UniqueName = "5F40ED7832BB46F6AEBCF5A8F9D5CE8B";
            this.tabPanel.Button.PreviousButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.None;
            this.tabPanel.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.ShowEnabled;

            // Add the pages
            this.tabPanel.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {this.samplePage, this.codePage, this.descriptionPage});

            this.tabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanel.Location = new System.Drawing.Point(0, 0);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.SelectedIndex = 1;
            this.tabPanel.Size = new System.Drawing.Size(647, 457);
            this.tabPanel.TabIndex = 8;
            this.tabPanel.Text = "kryptonNavigator1";
            this.lp.SetLocalization(this.tabPanel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] { }));
            this.tabPanel.PreviousAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.DirectionActionEventArgs>(tabPanel_PreviousAction);
            this.tabPanel.NextAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.DirectionActionEventArgs>(tabPanel_NextAction);
            // 
            // samplePage
            // 
            this.samplePage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.samplePage.Controls.Add(this.hostPanel);
            this.samplePage.Flags = 65534;
            this.samplePage.LastVisibleSet = true;
            this.samplePage.MinimumSize = new System.Drawing.Size(50, 50);
            this.samplePage.Name = "samplePage";
            this.samplePage.Size = new System.Drawing.Size(645, 427);
            this.samplePage.Text = "Sample";
            this.samplePage.ToolTipTitle = "Page ToolTip";
            this.samplePage.UniqueName = "819366ECC4F54493099CED0C214A471F";
            this.lp.SetLocalization(this.samplePage, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] { }));
            // 
            // hostPanel
            // 
            this.hostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hostPanel.Location = new System.Drawing.Point(0, 0);
            this.hostPanel.Name = "hostPanel";
            this.hostPanel.Size = new System.Drawing.Size(645, 427);
            this.hostPanel.TabIndex = 1;
            this.lp.SetLocalization(this.hostPanel, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] { }));
            // 
            // codePage
            // 
            this.codePage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.codePage.Controls.Add(this.codeBrowser);
            this.codePage.Flags = 65534;
            this.codePage.LastVisibleSet = true;
            this.codePage.MinimumSize = new System.Drawing.Size(50, 50);
            this.codePage.Name = "codePage";
            this.codePage.Size = new System.Drawing.Size(645, 427);
            this.codePage.Text = "Code";
            this.codePage.ToolTipTitle = "Page ToolTip";
            this.codePage.UniqueName = "F5A4E95E204748DC71BD926956C3D9DB";
            this.lp.SetLocalization(this.codePage, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] { }));
            // 
            // codeBrowser
            // 
            this.codeBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.codeBrowser.Location = new System.Drawing.Point(0, 0);
            this.codeBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.codeBrowser.Name = "codeBrowser";
            this.codeBrowser.Size = new System.Drawing.Size(645, 427);
            this.codeBrowser.TabIndex = 0;
            this.lp.SetLocalization(this.codeBrowser, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] { }));
            //
            // descriptionPage
            // 
            this.descriptionPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.descriptionPage.Controls.Add(this.descriptionBrowser);
            this.descriptionPage.Flags = 65534;
            this.descriptionPage.LastVisibleSet = true;
            this.descriptionPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.descriptionPage.Name = "descriptionPage";
            this.descriptionPage.Size = new System.Drawing.Size(645, 427);
            this.descriptionPage.Text = "Description";
            this.descriptionPage.ToolTipTitle = "Page ToolTip";
            this.descriptionPage.UniqueName = "B15A44ADF951407191B105D0672616E4";
            this.lp.SetLocalization(this.descriptionPage, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] { }));
            //
            // descriptionBrowser
            //
            this.descriptionBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionBrowser.Location = new System.Drawing.Point(0, 0);
            this.descriptionBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.descriptionBrowser.Name = "descriptionBrowser";
            this.descriptionBrowser.Size = new System.Drawing.Size(645, 427);
            this.descriptionBrowser.TabIndex = 0;
            this.lp.SetLocalization(this.descriptionBrowser, new GarteTo.Framework.Localization.LocalizationBindCollection(this.lp, new GarteTo.Framework.Localization.LocalizationBind[] { }));
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 457);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(647, 60);
            this.tableLayoutPanel1.TabIndex = 0;
            this.lp.SetLocalization( this.tableLayoutPanel1,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.BackColor = System.Drawing.Color.Cornsilk;
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.descriptionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.descriptionLabel.MinimumSize = new System.Drawing.Size(0, 60);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(647, 60);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Sample description";
            this.lp.SetLocalization( this.descriptionLabel,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
            } ) );
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(832, 598);
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.lp.SetLocalization( this,
                new GarteTo.Framework.Localization.LocalizationBindCollection( this.lp, new GarteTo.Framework.Localization.LocalizationBind[] {
                    new GarteTo.Framework.Localization.LocalizationBind("Olap.SamplesCenter", "OlapModelKitSamplesCenter", "Text", "SharpShooter OLAP Samples Center")
            } ) );
            this.Name = "Form1";
            this.Text = "SharpShooter OLAP Samples Center";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPanel)).EndInit();
            this.tabPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.samplePage)).EndInit();
            this.samplePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.codePage)).EndInit();
            this.codePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.descriptionPage)).EndInit();
            this.descriptionPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private GarteTo.Examples.Olap.Controls.DescriptionText descriptionLabel;
        private GarteTo.Framework.Localization.LocalizationProvider lp;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.WebBrowser codeBrowser;
        private ComponentFactory.Krypton.Toolkit.KryptonPalette kryptonPalette;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private System.Windows.Forms.ImageList treeImages;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator tabPanel;
        private ComponentFactory.Krypton.Navigator.KryptonPage samplePage;
        private System.Windows.Forms.Panel hostPanel;
        private ComponentFactory.Krypton.Navigator.KryptonPage codePage;
        private ComponentFactory.Krypton.Navigator.KryptonPage descriptionPage;
        private System.Windows.Forms.WebBrowser descriptionBrowser;
        private ComponentFactory.Krypton.Toolkit.KryptonButton perpetuumLinkButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
