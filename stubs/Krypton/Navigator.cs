// Stand-in for the Krypton navigator: its pages as tabs on a tool strip with Previous and Next
// buttons, and the selected page below.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum ButtonDisplay
    {
        Hide,
        ShowEnabled,
        ShowDisabled
    }

    public enum ButtonDisplayLogic
    {
        None
    }

    public enum CloseButtonAction
    {
        None
    }

    /// <summary>
    /// None: the Previous and Next buttons only raise their actions.
    /// </summary>
    public enum DirectionButtonAction
    {
        None
    }

    public class DirectionActionEventArgs : EventArgs
    {
    }

    public class ButtonSpecNavigator
    {
        private readonly KryptonNavigator owner;
        private string text;

        internal ButtonSpecNavigator(KryptonNavigator owner)
        {
            this.owner = owner;
        }

        public bool AllowInheritImage { get; set; }
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public string UniqueName { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                owner.UpdatePages();
            }
        }
    }

    public class NavigatorButton
    {
        private readonly KryptonNavigator owner;
        private readonly ButtonSpecNavigator previousButton;
        private readonly ButtonSpecNavigator nextButton;
        private ButtonDisplay previousButtonDisplay;
        private ButtonDisplay nextButtonDisplay;

        internal NavigatorButton(KryptonNavigator owner)
        {
            this.owner = owner;
            previousButton = new ButtonSpecNavigator(owner);
            nextButton = new ButtonSpecNavigator(owner);
        }

        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public CloseButtonAction CloseButtonAction { get; set; }
        /// <summary>
        /// Close button settings are only stored and no close button is ever added to the bar,
        /// unlike Krypton's navigator, which can show one.
        /// </summary>
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public DirectionButtonAction PreviousButtonAction { get; set; }
        public DirectionButtonAction NextButtonAction { get; set; }

        public ButtonSpecNavigator PreviousButton
        {
            get { return previousButton; }
        }

        public ButtonSpecNavigator NextButton
        {
            get { return nextButton; }
        }

        public ButtonDisplay PreviousButtonDisplay
        {
            get { return previousButtonDisplay; }
            set
            {
                previousButtonDisplay = value;
                owner.UpdatePages();
            }
        }

        public ButtonDisplay NextButtonDisplay
        {
            get { return nextButtonDisplay; }
            set
            {
                nextButtonDisplay = value;
                owner.UpdatePages();
            }
        }
    }

    public class NavigatorBar
    {
        public int BarFirstItemInset { get; set; }
        public Size ItemMinimumSize { get; set; }
        /// <summary>
        /// Only stored: tabs are plain tool strip buttons, not the tab shapes Krypton draws.
        /// </summary>
        public TabBorderStyle TabBorderStyle { get; set; }
    }

    /// <summary>
    /// A page of the navigator. Hiding it (Visible = false) removes its tab.
    /// </summary>
    public class KryptonPage : Panel, ISupportInitialize
    {
        private bool pageVisible = true;

        internal KryptonNavigator Navigator { get; set; }

        public Size AutoHiddenSlideSize { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }

        public new bool Visible
        {
            get { return pageVisible; }
            set
            {
                pageVisible = value;
                if (Navigator != null)
                    Navigator.UpdatePages();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Navigator != null)
                Navigator.UpdatePages();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonPageCollection : Collection<KryptonPage>
    {
        private readonly KryptonNavigator owner;

        internal KryptonPageCollection(KryptonNavigator owner)
        {
            this.owner = owner;
        }

        public void AddRange(KryptonPage[] pages)
        {
            foreach (KryptonPage page in pages)
                Add(page);
        }

        /// <summary>
        /// Only insertion is caught: removing or clearing pages leaves their tabs and the shown
        /// page in place until the next update, where Krypton drops them at once.
        /// </summary>
        protected override void InsertItem(int index, KryptonPage item)
        {
            base.InsertItem(index, item);
            item.Navigator = owner;
            owner.UpdatePages();
        }
    }

    public class KryptonNavigator : Control, ISupportInitialize
    {
        private readonly ToolStrip bar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly Panel content = new Panel { Dock = DockStyle.Fill };
        private readonly KryptonPageCollection pages;
        private readonly NavigatorButton button;
        private readonly NavigatorBar navigatorBar = new NavigatorBar();
        private KryptonPage selectedPage;

        public KryptonNavigator()
        {
            pages = new KryptonPageCollection(this);
            button = new NavigatorButton(this);
            Controls.Add(content);
            Controls.Add(bar);
        }

        public event EventHandler<DirectionActionEventArgs> PreviousAction;
        public event EventHandler<DirectionActionEventArgs> NextAction;

        public KryptonPageCollection Pages
        {
            get { return pages; }
        }

        public NavigatorButton Button
        {
            get { return button; }
        }

        public NavigatorBar Bar
        {
            get { return navigatorBar; }
        }

        public KryptonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                UpdatePages();
            }
        }

        public int SelectedIndex
        {
            get { return pages.IndexOf(selectedPage); }
            set { SelectedPage = pages[value]; }
        }

        /// <summary>
        /// A hidden selected page gives way to the first visible one. The bar shows a tab per
        /// visible page, then Previous and Next as their display settings say.
        /// </summary>
        internal void UpdatePages()
        {
            if (selectedPage == null || !selectedPage.Visible)
                selectedPage = pages.FirstOrDefault(p => p.Visible);
            bar.Items.Clear();
            bar.Padding = new Padding(navigatorBar.BarFirstItemInset, 0, 0, 0);
            foreach (KryptonPage page in pages.Where(p => p.Visible))
            {
                KryptonPage tabPage = page;
                ToolStripButton tab = new ToolStripButton(page.Text) { Checked = page == selectedPage, AutoSize = false };
                // Example: text 40 pixels wide with ItemMinimumSize 120 by 30 gives a tab of 120
                // by 30; with an empty minimum size it is 56 by 22.
                tab.Size = new Size(Math.Max(navigatorBar.ItemMinimumSize.Width, TextRenderer.MeasureText(page.Text ?? "", Font).Width + 16),
                    Math.Max(navigatorBar.ItemMinimumSize.Height, 22));
                tab.Click += delegate { SelectedPage = tabPage; };
                bar.Items.Add(tab);
            }
            // Right-aligned items are laid out from the right edge in the order added, so Next
            // ends up rightmost with Previous to its left; each shows only its Text, without
            // Krypton's arrow images.
            AddDirectionButton(button.NextButton.Text, button.NextButtonDisplay, delegate
            {
                if (NextAction != null)
                    NextAction(this, new DirectionActionEventArgs());
            });
            AddDirectionButton(button.PreviousButton.Text, button.PreviousButtonDisplay, delegate
            {
                if (PreviousAction != null)
                    PreviousAction(this, new DirectionActionEventArgs());
            });
            if (selectedPage != null && (content.Controls.Count == 0 || content.Controls[0] != selectedPage))
            {
                content.Controls.Clear();
                selectedPage.Dock = DockStyle.Fill;
                content.Controls.Add(selectedPage);
            }
        }

        private void AddDirectionButton(string text, ButtonDisplay display, EventHandler click)
        {
            if (display == ButtonDisplay.Hide)
                return;
            ToolStripButton direction = new ToolStripButton(text) { Alignment = ToolStripItemAlignment.Right, Enabled = display == ButtonDisplay.ShowEnabled };
            direction.Click += click;
            bar.Items.Add(direction);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
