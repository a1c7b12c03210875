/*
 * A page-range picker with an "all pages" radio, a "pages" radio and a text box. PageRange reads
 * an empty string for all pages and otherwise the typed text. The text is checked against the
 * viewer's PagesCount, and IsValid is refreshed on each text edit, each mode change and in
 * SetReportViewer. The host must call SetReportViewer, which binds localized labels and validates,
 * before a non-empty range is validated. The labels are copied into the child controls on Loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GarteTo.Reporting.Silverlight.Client;

namespace GarteTo.Reporting.Silverlight.Client.Export
{
    public partial class PagesRangeControl : UserControl
    {
        /// <summary>
        /// Supplies PagesCount for validation and the localization source, and is null until
        /// SetReportViewer runs.
        /// </summary>
        ReportViewer reportViewer;

        #region Dependency Property
        /// <summary>
        /// This property and the ones after it receive localized labels bound in SetReportViewer.
        /// PagesRangeControl_Loaded copies them into the radios, the text element and the group
        /// header.
        /// </summary>
        public static readonly DependencyProperty AllProperty =
               DependencyProperty.Register("All", typeof(string), typeof(PagesRangeControl), null);
        public string All
        {
            get { return (string)GetValue(AllProperty); }
            set { SetValue(AllProperty, value); }
        }


        public static readonly DependencyProperty PagesProperty =
            DependencyProperty.Register("Pages", typeof(string), typeof(PagesRangeControl), null);
        public string Pages
        {
            get { return (string)GetValue(PagesProperty); }
            set { SetValue(PagesProperty, value); }
        }


        public static readonly DependencyProperty _TextElementProperty =
            DependencyProperty.Register("_TextElement", typeof(string), typeof(PagesRangeControl), null);
        public string _TextElement
        {
            get { return (string)GetValue(_TextElementProperty); }
            set { SetValue(_TextElementProperty, value); }
        }

        
        public static readonly DependencyProperty PageRangeGroupProperty =
            DependencyProperty.Register("PageRangeGroup", typeof(string), typeof(PagesRangeControl), null);
        public string PageRangeGroup
        {
            get { return (string)GetValue(PageRangeGroupProperty); }
            set { SetValue(PageRangeGroupProperty, value); }
        }
        #endregion

        /// <summary>
        /// An empty string means "all pages" both ways. The getter returns it whenever All is
        /// checked, whatever the text box holds, and the setter checks All for it. A non-empty
        /// value only changes the text.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string PageRange
        {
            get
            {
                if(pageRangeAll.IsChecked != null && (bool)pageRangeAll.IsChecked)
                    return string.Empty;
                return pageRange.Text;
            }
            set
            {
                if(value=="")
                    pageRangeAll.IsChecked = true;
                pageRange.Text = value;
            }
        }

        /// <summary>
        /// Set by each ValidateValue call. It is false, the bool default, until the first
        /// validation, which SetReportViewer performs.
        /// </summary>
        public bool IsValid { get; private set; }

        public PagesRangeControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PagesRangeControl_Loaded);
            pageRange.TextChanged += new TextChangedEventHandler(pageRange_TextChanged);
            pageRangeAll.Checked += new RoutedEventHandler(pageRangeMode_Checked);
            pageRangePages.Checked += new RoutedEventHandler(pageRangeMode_Checked);
        }

        /// <summary>
        /// The range is valid or not by the mode as well as by the text, so a change of mode
        /// validates again.
        /// </summary>
        void pageRangeMode_Checked(object sender, RoutedEventArgs e)
        {
            ValidateValue();
        }

        /// <summary>
        /// Validation runs before the switch to Pages mode. Example with All checked, 5 pages and
        /// the user typing "9": the first check sees PageRange "" and sets IsValid true. Checking
        /// Pages then raises Checked, and pageRangeMode_Checked validates "9" and sets it false.
        /// </summary>
        void pageRange_TextChanged(object sender, TextChangedEventArgs e)
        {
            ValidateValue();
            pageRangePages.IsChecked = true;
        }

        /// <summary>
        /// Must be called before range text is validated, because ValidateValue dereferences
        /// reportViewer. The final validation makes IsValid match the current text.
        /// </summary>
        public void SetReportViewer(ReportViewer reportViewer)
        {
            this.reportViewer = reportViewer;
            Binding binding = new Binding("ExcelOptionsDialogAll");
            binding.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(PagesRangeControl.AllProperty, binding);

            Binding binding1 = new Binding("ExcelOptionsDialogPages");
            binding1.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(PagesRangeControl.PagesProperty, binding1);
            Binding binding2 = new Binding("ExcelOptionsDialogText");
            binding2.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(PagesRangeControl._TextElementProperty, binding2);
            Binding binding3 = new Binding("ExcelOptionsDialogPageRangeGroup");
            binding3.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(PageRangeGroupProperty, binding3);
            ValidateValue();
        }

        void PagesRangeControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.pageRangeAll.Content = this.All;
            this.pageRangePages.Content = this.Pages;
            this._textElement.Text = this._TextElement;
            this.pageRangeGroup.Header = this.PageRangeGroup;
        }

        /// <summary>
        /// The text is split on commas and each item is either one page number or a dash range. The
        /// first failing item makes the whole range invalid. With 10 pages, "1,3,5-7", "-4" (pages
        /// 1 to 4) and "8-" (pages 8 to 10) pass. "12", "7-5", "1,,2" and "1-2-3" fail.
        /// </summary>
        private bool ValidateValue()
        {
            // An empty range, whether All is checked or the text is blank, is valid.
            if (PageRange != "")
            {
                string[] en = PageRange.Split(new char[] { ',' });
                for (int r = 0; r < en.Length; r++)
                {
                    if ( en[r].IndexOf("-") == -1)
                    {
                        int number;
                        // The item is trimmed before parsing, so "1, 3" passes. A number above
                        // PagesCount fails.
                        if (!int.TryParse(en[r].Trim(), out number))
                        {
                            IsValid = false;
                            return false;
                        }
                        else if (number > reportViewer.PagesCount)
                        {
                            IsValid = false;
                            return false;
                        }
                    }

                    else
                    {
                        // Each side of the dash may be blank. Any non-blank side must parse as an
                        // integer, or the item fails.
                        string[] range = en[r].Split(new char[] { '-' });
                        int number;
                        if (range[0].Trim() == "" || int.TryParse(range[0], out number))
                        {
                            if (range[1].Trim() == "" || int.TryParse(range[1], out number))
                            {
                                // A blank start means page 1 and a blank end means the last page,
                                // so "-" covers 1 to PagesCount.
                                int start = range[0].Trim() == "" ? 1 : int.Parse(range[0].Trim());
                                int end = range[1].Trim() == "" ? reportViewer.PagesCount : int.Parse(range[1].Trim());
                                // range.Length above 2 rejects items with more than one dash. End
                                // must not be below start, and both must be within PagesCount.
                                if (end >= start && range.Length <= 2 && end <= reportViewer.PagesCount && start <= reportViewer.PagesCount)
                                    continue;
                                else
                                {
                                    IsValid = false;
                                    return false;
                                }
                            }
                            else
                            {
                                IsValid = false;
                                return false;
                            }
                        }
                        else
                        {
                            IsValid = false;
                            return false;
                        }
                    }
                }
            }
            
            IsValid = true;
            return true;
        }
    }
}
