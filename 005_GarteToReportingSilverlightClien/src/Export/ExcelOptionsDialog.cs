/*
 * A child window for choosing Excel export options: two sheet-layout radio buttons, a page range,
 * an accuracy number and a page-breaks check box. On Loaded it restores the options last saved on
 * the ReportViewer and copies localized label texts into its controls. Each edit of the accuracy
 * box revalidates it and recolours both inputs. OK works only when the accuracy and the page range
 * are both valid. It then builds the ExportOptions string, saves the choices back onto the
 * ReportViewer and closes with DialogResult true. Cancel closes with false and saves nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using GarteTo.Reporting.Silverlight.Client;

namespace GarteTo.Reporting.Silverlight.Client.Export
{
    public partial class ExcelOptionsDialog : ChildWindow
    {
        #region Dependency properties

        public static readonly DependencyProperty PrintingDialogStyleProperty =
          DependencyProperty.Register("PrintingDialogStyle", typeof(Style), typeof(ExcelOptionsDialog), null);

        public Style PrintingDialogStyle
        {
            get { return (Style)GetValue(PrintingDialogStyleProperty); }
            set { SetValue(PrintingDialogStyleProperty, value); }
        }


        /// <summary>
        /// This string property and the ones after it get localized label texts through bindings
        /// set in the constructor. The Loaded handler then copies their current values into the
        /// matching controls.
        /// </summary>
        public static readonly DependencyProperty DocumentOnSheetProperty =
             DependencyProperty.Register("DocumentOnSheet", typeof(string), typeof(ExcelOptionsDialog), null);

        public string DocumentOnSheet
        {
            get { return (string)GetValue(DocumentOnSheetProperty); }
            set { SetValue(DocumentOnSheetProperty, value); }
        }


        public static readonly DependencyProperty PagePerSheetProperty =
             DependencyProperty.Register("PagePerSheet", typeof(string), typeof(ExcelOptionsDialog), null);

        public string PagePerSheet
        {
            get { return (string)GetValue(PagePerSheetProperty); }
            set { SetValue(PagePerSheetProperty, value); }
        }


        public static readonly DependencyProperty AccuracyProperty =
             DependencyProperty.Register("Accuracy", typeof(string), typeof(ExcelOptionsDialog), null);

        public string Accuracy
        {
            get { return (string)GetValue(AccuracyProperty); }
            set { SetValue(AccuracyProperty, value); }
        }


        public static readonly DependencyProperty PageBreaksProperty =
            DependencyProperty.Register("PageBreaks", typeof(string), typeof(ExcelOptionsDialog), null);

        public string PageBreaks
        {
            get { return (string)GetValue(PageBreaksProperty); }
            set { SetValue(PageBreaksProperty, value); }
        }


        public static readonly DependencyProperty OkProperty =
             DependencyProperty.Register("Ok", typeof(string), typeof(ExcelOptionsDialog), null);

        public string Ok
        {
            get { return (string)GetValue(OkProperty); }
            set { SetValue(OkProperty, value); }
        }


        public static readonly DependencyProperty CancelProperty =
             DependencyProperty.Register("Cancel", typeof(string), typeof(ExcelOptionsDialog), null);

        public string Cancel
        {
            get { return (string)GetValue(CancelProperty); }
            set { SetValue(CancelProperty, value); }
        }

        public static readonly DependencyProperty ExportModeGroupProperty =
             DependencyProperty.Register("ExportModeGroup", typeof(string), typeof(ExcelOptionsDialog), null);

        public string ExportModeGroup
        {
            get { return (string)GetValue(ExportModeGroupProperty); }
            set { SetValue(ExportModeGroupProperty, value); }
        }

        /// <summary>
        /// The dialog's result string, written only by OKButton_Click. With range "1-3", first
        /// radio checked, accuracy "0.5" and page breaks checked it becomes
        /// "pr=1-3&amp;em=1&amp;ac=0.5&amp;pb=True". This class does not set it on Cancel.
        /// </summary>
        public static readonly DependencyProperty ExportOptionsProperty =
             DependencyProperty.Register("ExportOptions", typeof(string), typeof(ExcelOptionsDialog), null);

        public string ExportOptions
        {
            get { return (string)GetValue(ExportOptionsProperty); }
            set { SetValue(ExportOptionsProperty, value); }
        }

        #endregion


        /// <summary>
        /// The viewer holds the persisted ExcelExportOption, which this dialog reads and writes
        /// directly. It also supplies the dialog style and the localization manager.
        /// </summary>
        private ReportViewer reportViewer;
        /// <summary>
        /// Result of the last ValidateValue call. Only accuracy_TextChanged reads it, to pick the
        /// text colour.
        /// </summary>
        bool _isAccuracyValid;
        
        public ExcelOptionsDialog(ReportViewer reportViewer)
        {
            this.reportViewer = reportViewer;

            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ExcelOptionsDialog_Loaded);
            this.accuracy.TextChanged += new TextChangedEventHandler(accuracy_TextChanged);
          
            // This gives the page-range control its localized labels and the viewer whose
            // PagesCount it checks against. It must run before any non-empty range is validated,
            // because validation reads that count.
            this.pagesRangeControl.SetReportViewer(reportViewer);

            // The dialog's Style follows the viewer's ExcelOptionsDialogStyle property, so setting
            // that property on the viewer restyles the dialog.
            Binding b = new Binding("ExcelOptionsDialogStyle");
            b.Source = reportViewer;
            this.SetBinding(Control.StyleProperty, b);
            
            Binding binding = new Binding("ExcelOptionsDialogDocumentOnSheet");
            binding.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ExcelOptionsDialog.DocumentOnSheetProperty, binding);
            Binding binding1 = new Binding("ExcelOptionsDialogPagePerSheet");
            binding1.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ExcelOptionsDialog.PagePerSheetProperty, binding1);
            Binding binding2 = new Binding("ExcelOptionsDialogAccuracy");
            binding2.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ExcelOptionsDialog.AccuracyProperty, binding2);
            Binding binding3 = new Binding("ExcelOptionsDialogOK");
            binding3.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ExcelOptionsDialog.OkProperty, binding3);
            Binding binding4 = new Binding("ExcelOptionsDialogCancel");
            binding4.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ExcelOptionsDialog.CancelProperty, binding4);
            Binding binding5 = new Binding("ExcelOptionsDialogExportModeGroup");
            binding5.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ExcelOptionsDialog.ExportModeGroupProperty, binding5);
            // The title is the one localized string bound straight to a built-in property rather
            // than copied in the Loaded handler.
            Binding binding6 = new Binding("ExcelOptionsDialogTitle");
            binding6.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ChildWindow.TitleProperty, binding6);
            Binding binding7 = new Binding("ExcelOptionsDialogPageBreaks");
            binding7.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ExcelOptionsDialog.PageBreaksProperty, binding7);
        }

        /// <summary>
        /// Runs on each accuracy edit, and red text marks an accuracy that does not parse. The
        /// page-range box is recoloured from the control's IsValid as its own handlers last
        /// computed it, so here its colour follows a change of accuracy text.
        /// </summary>
        private void accuracy_TextChanged(object sender, TextChangedEventArgs e)
        {
            ValidateValue();
            if (!_isAccuracyValid)
            {
                this.accuracy.Foreground = new SolidColorBrush(Colors.Red);
            }
            else
            {
                this.accuracy.Foreground = new SolidColorBrush(Colors.Black);
            }
            if (!pagesRangeControl.IsValid)
            {
                this.pagesRangeControl.pageRange.Foreground = new SolidColorBrush(Colors.Red);
            }
            else
            {
                this.pagesRangeControl.pageRange.Foreground = new SolidColorBrush(Colors.Black);
            }
        }

        //Применить опции
        private void ApplyOption()
        {
            // With no saved options the XAML defaults stay. Setting accuracy.Text raises
            // TextChanged when the text differs, so a restored value is validated and coloured at
            // once.
            if (reportViewer.ExcelExportOption != null)
            {
                this.docOnSheet.IsChecked = reportViewer.ExcelExportOption.DocumentOnSheet;
                this.pagePerSheet.IsChecked = reportViewer.ExcelExportOption.PagePerSheet;
                // An empty saved range selects the "all" option through the PageRange setter.
                this.pagesRangeControl.PageRange = reportViewer.ExcelExportOption.PagesRange;
                this.accuracy.Text = reportViewer.ExcelExportOption.Accuracy.ToString();
                this.pageBreaks.IsChecked = reportViewer.ExcelExportOption.WithoutPageBreaks;
            }
        }

        //Сохранение опций
        private void SaveOption()
        {
            // The options object is created on the first save, so ApplyOption finds nothing until
            // the dialog has once closed with OK.
            if (reportViewer.ExcelExportOption == null)
                reportViewer.ExcelExportOption = new ExcelExportOptions();
            // float.Parse throws on text that TryParse rejects. This line is reached only from
            // OKButton_Click, after ValidateValue returned true.
            reportViewer.ExcelExportOption.Accuracy = float.Parse(this.accuracy.Text);
            reportViewer.ExcelExportOption.PagesRange = this.pagesRangeControl.PageRange;
            reportViewer.ExcelExportOption.DocumentOnSheet = this.docOnSheet.IsChecked != null ? (bool)this.docOnSheet.IsChecked : false;
            // PagePerSheet is stored as the inverse of DocumentOnSheet, not read from its own
            // radio button. An unset (null) first radio counts as false, which gives PagePerSheet
            // true.
            reportViewer.ExcelExportOption.PagePerSheet = !reportViewer.ExcelExportOption.DocumentOnSheet;
            reportViewer.ExcelExportOption.WithoutPageBreaks = this.pageBreaks.IsChecked.GetValueOrDefault(false);
        }

        //Выбор состояния на загрузку
        void ExcelOptionsDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Saved options are restored first, then the bound localized strings are copied into
            // the controls. This copy happens only when Loaded fires.
            ApplyOption();
            this.docOnSheet.Content = this.DocumentOnSheet;
            this.pagePerSheet.Content = this.PagePerSheet;
            this.accuracyText.Text = this.Accuracy;
            this.OKButton.Content = this.Ok;
            this.CancelButton.Content = this.Cancel;
            this.exportModeGroup.Header = this.ExportModeGroup;
            this.pageBreaks.Content = this.PageBreaks;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // If either check fails the click does nothing, and the dialog stays open with the
            // failing input shown in red.
            if (ValidateValue() && pagesRangeControl.IsValid)
            {
                // em is 1 only when the first radio is checked, and ac keeps the raw accuracy
                // text. pb prints the check box state as True or False, with null treated as
                // False.
                this.ExportOptions = string.Format("pr={0}&em={1}&ac={2}&pb={3}", this.pagesRangeControl.PageRange, (this.docOnSheet.IsChecked!=null && (bool)this.docOnSheet.IsChecked)?1:0, this.accuracy.Text, this.pageBreaks.IsChecked != null ? this.pageBreaks.IsChecked : false);
                // SaveOption runs after validation, so its float.Parse sees a parsable accuracy.
                SaveOption();
                // Setting DialogResult closes the ChildWindow.
                this.DialogResult = true;
            }
        }

        /// <summary>
        /// float.TryParse uses the current culture. With '.' as the decimal separator, "2.5"
        /// passes, while "" and "abc" fail. The result is stored in _isAccuracyValid and also
        /// returned.
        /// </summary>
        private bool ValidateValue()
        {
            bool validity = true;
            float number;
            if (float.TryParse(this.accuracy.Text, out number))
            {
                _isAccuracyValid = true;
            }
            else
            {
                _isAccuracyValid = false;
                validity = false;
            }
            return validity;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The window closes without SaveOption, so the viewer's saved options stay as they
            // were.
            this.DialogResult = false;
        }
    }
}
