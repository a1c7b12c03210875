/*
 * Shows a child window where the user picks PDF export options for a report viewer, then turns
 * those choices into an option string and a stored options object. The constructor binds a set of
 * string dependency properties to localized texts, binds the window style to the viewer and fills
 * the resolution list. When the window loads, ApplyOption copies any saved options into the
 * controls, the localized texts are copied into labels, and UpdateControls decides which controls
 * are enabled. On OK, after validation, the choices become the ExportOptions string and SaveOption
 * writes them back to the viewer's PdfExportOption, which ApplyOption reads the next time a dialog
 * is built for the same viewer.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using GarteTo.Reporting.Silverlight.Client;

namespace GarteTo.Reporting.Silverlight.Client.Export
{
    public partial class PdfOptionsDialog : ChildWindow
    {
        /// <summary>
        /// Stays false until the Loaded handler has finished, so Checked_change does not react
        /// while ApplyOption is still setting check states in code.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Viewer whose PdfExportOption is read on load and written on OK; it also supplies the
        /// page-range control, the style and the localization source.
        /// </summary>
        private ReportViewer reportViewer;

        #region dependency properties
        
        /// <summary>
        /// Each dependency property in this region follows the same pattern: a string defaulting to
        /// null, which the constructor binds to one localized text. The Loaded handler then copies
        /// the value into a control.
        /// </summary>
        public static readonly DependencyProperty ImageSettingsProperty =
            DependencyProperty.Register("ImageSettings", typeof (string), typeof (PdfOptionsDialog),
                                        new PropertyMetadata(null));

        public string ImageSettings
        {
            get { return (string) GetValue(ImageSettingsProperty); }
            set { SetValue(ImageSettingsProperty, value); }
        }
        
        public static readonly DependencyProperty KeepOriginalProperty =
            DependencyProperty.Register("KeepOriginal", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string KeepOriginal
        {
            get { return (string) GetValue(KeepOriginalProperty); }
            set { SetValue(KeepOriginalProperty, value); }
        }

        
        public static readonly DependencyProperty CustomResolutionProperty =
            DependencyProperty.Register("CustomResolution", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string CustomResolution
        {
            get { return (string) GetValue(CustomResolutionProperty); }
            set { SetValue(CustomResolutionProperty, value); }
        }
        
        public static readonly DependencyProperty ImageQualityProperty =
            DependencyProperty.Register("ImageQuality", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string ImageQuality
        {
            get { return (string) GetValue(ImageQualityProperty); }
            set { SetValue(ImageQualityProperty, value); }
        }
        
        public static readonly DependencyProperty SecuritySettingsProperty =
            DependencyProperty.Register("SecuritySettings", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string SecuritySettings
        {
            get { return (string) GetValue(SecuritySettingsProperty); }
            set { SetValue(SecuritySettingsProperty, value); }
        }


        public static readonly DependencyProperty EncryptionLevelProperty =
            DependencyProperty.Register("EncryptionLevel", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string EncryptionLevel
        {
            get { return (string) GetValue(EncryptionLevelProperty); }
            set { SetValue(EncryptionLevelProperty, value); }
        }
        
        public static readonly DependencyProperty EncryptionLevelNoneProperty =
            DependencyProperty.Register("EncryptionLevelNone", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string EncryptionLevelNone
        {
            get { return (string) GetValue(EncryptionLevelNoneProperty); }
            set { SetValue(EncryptionLevelNoneProperty, value); }
        }
        
        public static readonly DependencyProperty EncryptionLevelLowProperty =
            DependencyProperty.Register("EncryptionLevelLow", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string EncryptionLevelLow
        {
            get { return (string) GetValue(EncryptionLevelLowProperty); }
            set { SetValue(EncryptionLevelLowProperty, value); }
        }
        
        public static readonly DependencyProperty EncryptionLevelHighProperty =
            DependencyProperty.Register("EncryptionLevelHigh", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string EncryptionLevelHigh
        {
            get { return (string) GetValue(EncryptionLevelHighProperty); }
            set { SetValue(EncryptionLevelHighProperty, value); }
        }
        
        public static readonly DependencyProperty RequiredPasswordProperty =
            DependencyProperty.Register("RequiredPassword", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string RequiredPassword
        {
            get { return (string) GetValue(RequiredPasswordProperty); }
            set { SetValue(RequiredPasswordProperty, value); }
        }
        
        public static readonly DependencyProperty DocumentOPTextProperty =
            DependencyProperty.Register("DocumentOPText", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string DocumentOPText
        {
            get { return (string) GetValue(DocumentOPTextProperty); }
            set { SetValue(DocumentOPTextProperty, value); }
        }
        
        public static readonly DependencyProperty GenerateChangePermissionsProperty =
            DependencyProperty.Register("GenerateChangePermissions", typeof (string), typeof (PdfOptionsDialog),
                                        new PropertyMetadata(null));

        public string GenerateChangePermissions
        {
            get { return (string) GetValue(GenerateChangePermissionsProperty); }
            set { SetValue(GenerateChangePermissionsProperty, value); }
        }

        
        public static readonly DependencyProperty ChangeParmissionsPaswordTextProperty =
            DependencyProperty.Register("ChangeParmissionsPaswordText", typeof (string), typeof (PdfOptionsDialog),
                                        new PropertyMetadata(null));

        public string ChangeParmissionsPaswordText
        {
            get { return (string) GetValue(ChangeParmissionsPaswordTextProperty); }
            set { SetValue(ChangeParmissionsPaswordTextProperty, value); }
        }
        
        public static readonly DependencyProperty AllowPrintingProperty =
            DependencyProperty.Register("AllowPrinting", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string AllowPrinting
        {
            get { return (string) GetValue(AllowPrintingProperty); }
            set { SetValue(AllowPrintingProperty, value); }
        }
        
        public static readonly DependencyProperty AllowCommentingProperty =
            DependencyProperty.Register("AllowCommenting", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string AllowCommenting
        {
            get { return (string) GetValue(AllowCommentingProperty); }
            set { SetValue(AllowCommentingProperty, value); }
        }
        
        public static readonly DependencyProperty AllowChangingProperty =
            DependencyProperty.Register("AllowChanging", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string AllowChanging
        {
            get { return (string) GetValue(AllowChangingProperty); }
            set { SetValue(AllowChangingProperty, value); }
        }
        
        public static readonly DependencyProperty AllowCopyingProperty =
            DependencyProperty.Register("AllowCopying", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string AllowCopying
        {
            get { return (string) GetValue(AllowCopyingProperty); }
            set { SetValue(AllowCopyingProperty, value); }
        }
        
        public static readonly DependencyProperty CompressProperty =
            DependencyProperty.Register("Compress", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string Compress
        {
            get { return (string) GetValue(CompressProperty); }
            set { SetValue(CompressProperty, value); }
        }
        
        public static readonly DependencyProperty EmbedFontsProperty =
            DependencyProperty.Register("EmbedFonts", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string EmbedFonts
        {
            get { return (string) GetValue(EmbedFontsProperty); }
            set { SetValue(EmbedFontsProperty, value); }
        }
        
        public static readonly DependencyProperty OkButtonTextProperty =
            DependencyProperty.Register("OkButtonText", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string OkButtonText
        {
            get { return (string) GetValue(OkButtonTextProperty); }
            set { SetValue(OkButtonTextProperty, value); }
        }
        
        public static readonly DependencyProperty CancelButtonTextProperty =
            DependencyProperty.Register("CancelButtonText", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string CancelButtonText
        {
            get { return (string) GetValue(CancelButtonTextProperty); }
            set { SetValue(CancelButtonTextProperty, value); }
        }
       
        /// <summary>
        /// Unlike the other properties in the region, this one has no binding; the OK handler fills
        /// it with the query-style option string.
        /// </summary>
        public static readonly DependencyProperty ExportOptionsProperty =
            DependencyProperty.Register("ExportOptions", typeof (string), typeof (PdfOptionsDialog), new PropertyMetadata(null));

        public string ExportOptions
        {
            get { return (string) GetValue(ExportOptionsProperty); }
            set { SetValue(ExportOptionsProperty, value); }
        }

        public static readonly DependencyProperty ImageReusingProperty =
            DependencyProperty.Register("ImageReusing", typeof(string), typeof(PdfOptionsDialog), new PropertyMetadata(null));

        public string ImageReusing
        {
            get { return (string)GetValue(ImageReusingProperty); }
            set { SetValue(ImageReusingProperty, value); }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Everything here needs the named controls, so InitializeComponent must run before the
        /// page-range setup, the bindings and the resolution list that follow.
        /// </summary>
        public PdfOptionsDialog(ReportViewer reportViewer)
        {
            this.reportViewer = reportViewer;
            isLoaded = false;
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PdfOptionsDialog_Loaded);
            this.pagesRangeControl.SetReportViewer(reportViewer);

            // The style comes from the viewer, while the title and all label texts below come from
            // its localization manager, each through a binding on its own dependency property.
            var styleBinding = new Binding("PDFOptionsDialogStyle");
            styleBinding.Source = reportViewer;            
            this.SetBinding(ChildWindow.StyleProperty, styleBinding);
           
            var titleBinding = new Binding("PdfOptionsDialogTitle");
            titleBinding.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ChildWindow.TitleProperty, titleBinding);

            // These bindings only fill the dependency properties; the visible labels get their
            // text once in the Loaded handler, so a text that changes after loading is not shown
            // until a new dialog is made.
            var imageSettings = new Binding("PdfOptionsDialogImageSettings");
            imageSettings.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ImageSettingsProperty, imageSettings);

            var keepOriginal = new Binding("PdfOptionsDialogKeepOriginal");
            keepOriginal.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(KeepOriginalProperty, keepOriginal);

            var customResolution = new Binding("PdfOptionsDialogCustomResolution");
            customResolution.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(CustomResolutionProperty, customResolution);

            var imageQuality = new Binding("PdfOptionsDialogImageQuality");
            imageQuality.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ImageQualityProperty, imageQuality);

            var security = new Binding("PdfOptionsDialogSecuritySettings");
            security.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(SecuritySettingsProperty, security);

            var encryptionLevel = new Binding("PdfOptionsDialogEncryptionLevel");
            encryptionLevel.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(EncryptionLevelProperty, encryptionLevel);

            var none = new Binding("PdfOptionsDialogNone");
            none.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(EncryptionLevelNoneProperty, none);

            var low = new Binding("PdfOptionsDialogLow");
            low.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(EncryptionLevelLowProperty, low);

            var high = new Binding("PdfOptionsDialogHigh");
            high.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(EncryptionLevelHighProperty, high);

            var requiredPass = new Binding("PdfOptionsDialogRequiredPassword");
            requiredPass.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(RequiredPasswordProperty, requiredPass);

            var document = new Binding("PdfOptionsDialogDocumentOPText");
            document.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(DocumentOPTextProperty, document);

            var generateChange = new Binding("PdfOptionsDialogGenerateChangePermissions");
            generateChange.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(GenerateChangePermissionsProperty, generateChange);

            var changeParameter = new Binding("PdfOptionsDialogChangeParmissionsPaswordText");
            changeParameter.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ChangeParmissionsPaswordTextProperty, changeParameter);

            var allowPrinting = new Binding("PdfOptionsDialogAllowPrinting");
            allowPrinting.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(AllowPrintingProperty, allowPrinting);

            var allowCommenting = new Binding("PdfOptionsDialogAllowCommenting");
            allowCommenting.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(AllowCommentingProperty, allowCommenting);

            var allowChanging = new Binding("PdfOptionsDialogAllowChanging");
            allowChanging.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(AllowChangingProperty, allowChanging);

            var allowCopying = new Binding("PdfOptionsDialogAllowCopying");
            allowCopying.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(AllowCopyingProperty, allowCopying);

            var compress = new Binding("PdfOptionsDialogCompress");
            compress.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(CompressProperty, compress);


            var embedFonts = new Binding("PdfOptionsDialogEmbedFonts");
            embedFonts.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(EmbedFontsProperty, embedFonts);

            var ok = new Binding("PdfOptionsDialogOK");
            ok.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(OkButtonTextProperty, ok);

            var cancel = new Binding("PdfOptionsDialogCancel");
            cancel.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(CancelButtonTextProperty, cancel);

            var ri = new Binding("PdfOptionsDialogImageReusing");
            ri.Source = reportViewer.ViewManager.LocalizationManager;
            this.SetBinding(ImageReusingProperty, ri);


            // Fixed resolution choices; ApplyOption later looks up a saved resolution among
            // exactly these values.
            customResolutionCBox.Items.Add(new ImageResolutionValue(72));
            customResolutionCBox.Items.Add(new ImageResolutionValue(96));
            customResolutionCBox.Items.Add(new ImageResolutionValue(120));
            customResolutionCBox.Items.Add(new ImageResolutionValue(150));
            customResolutionCBox.Items.Add(new ImageResolutionValue(200));
            customResolutionCBox.Items.Add(new ImageResolutionValue(300));
            customResolutionCBox.Items.Add(new ImageResolutionValue(600));
            // Index 1 is the 96 entry, the default when no options have been saved yet.
            customResolutionCBox.SelectedIndex = 1;

        }

        /// <summary>
        /// Order matters: saved options are applied first, then labels are filled, and only then is
        /// isLoaded set and UpdateControls called once. Enabled states therefore match the restored
        /// check states rather than the constructor defaults.
        /// </summary>
        void PdfOptionsDialog_Loaded(object sender, RoutedEventArgs e)
        {
            ApplyOption();
            imageSettingsGroup.Header = ImageSettings;
            keepOriginal.Content = KeepOriginal;
            customResolution.Content = CustomResolution;
            imageQualityText.Text = ImageQuality;
            compress.Content = Compress;
            embedFonts.Content = EmbedFonts;

            securitySettingsGroup.Header = SecuritySettings;
            encryptionLevel.Text = EncryptionLevel;
            encryptionLevelHigh.Content = EncryptionLevelHigh;
            encryptionLevelLow.Content = EncryptionLevelLow;
            encryptionLevelNone.Content = EncryptionLevelNone;
            requiredPass.Content = RequiredPassword;
            documentOPText.Text = DocumentOPText;
            generateChangePermissions.Content = GenerateChangePermissions;
            changeParmissionsPaswordText.Text = ChangeParmissionsPaswordText;
            allowPrinting.Content = AllowPrinting;
            allowCommenting.Content = AllowCommenting;
            allowChanging.Content = AllowChanging;
            allowCopying.Content = AllowCopying;
            OKButton.Content = OkButtonText;
            CancelButton.Content = CancelButtonText;
            reuseImage.Content = ImageReusing;
            isLoaded = true;
            UpdateControls();
        }

        /// <summary>
        /// Copies a previously saved option object into the controls; with no saved object, the
        /// constructor defaults stay in place.
        /// </summary>
        void ApplyOption()
        {
            if (reportViewer.PdfExportOption != null)
            {
                pagesRangeControl.PageRange = reportViewer.PdfExportOption.PagesRange;
                keepOriginal.IsChecked = reportViewer.PdfExportOption.KeepOriginalImageResolutionAndQuality;
                // Looks up the list item whose ResolutionValue equals the saved resolution; First
                // throws InvalidOperationException if the saved value is not one of the seven
                // listed resolutions.
                customResolutionCBox.SelectedItem =
                    customResolutionCBox.Items.Select(u => u as ImageResolutionValue).First(
                        u => u.ResolutionValue == reportViewer.PdfExportOption.ImageResolution);
                imageQualityNUpDown.Value = reportViewer.PdfExportOption.ImageQuality;
                compress.IsChecked = reportViewer.PdfExportOption.Compress;
                embedFonts.IsChecked = reportViewer.PdfExportOption.EmbedFonts;
                encryptionLevelNone.IsChecked = reportViewer.PdfExportOption.SecurityLevel == SecurityLevel.None;
                encryptionLevelLow.IsChecked = reportViewer.PdfExportOption.SecurityLevel == SecurityLevel.Low40RC4;
                encryptionLevelHigh.IsChecked = reportViewer.PdfExportOption.SecurityLevel == SecurityLevel.High128RC4;
                // The box is ticked for any password other than the empty string, so a null
                // password also ticks it.
                requiredPass.IsChecked = reportViewer.PdfExportOption.UserPassword != "";
                documentOpenPassword.Password = reportViewer.PdfExportOption.UserPassword;
                // Inverse rule: the generate box is ticked when no change-permissions password was
                // saved, because SaveOption keeps that password only while the box is unticked.
                generateChangePermissions.IsChecked = reportViewer.PdfExportOption.ChangePermissionsPassword == "";
                changeParmissionsPasword.Password = reportViewer.PdfExportOption.ChangePermissionsPassword;
                allowPrinting.IsChecked = reportViewer.PdfExportOption.AllowPrinting;
                allowCommenting.IsChecked = reportViewer.PdfExportOption.AllowCommenting;
                allowChanging.IsChecked = reportViewer.PdfExportOption.AllowChangingDocument;
                allowCopying.IsChecked = reportViewer.PdfExportOption.AllowCopyingContent;
                reuseImage.IsChecked = reportViewer.PdfExportOption.ReuseImage;
            }
        }

        /// <summary>
        /// Writes the current control state back to the viewer, creating the option object on first
        /// use so that ApplyOption finds it the next time.
        /// </summary>
        void SaveOption()
        {
            if (reportViewer.PdfExportOption == null)
                reportViewer.PdfExportOption = new PdfExportOptions();
            reportViewer.PdfExportOption.PagesRange = pagesRangeControl.PageRange;
            reportViewer.PdfExportOption.KeepOriginalImageResolutionAndQuality = keepOriginal.IsChecked.HasValue && keepOriginal.IsChecked.Value;
            // Parses the string form of the displayed resolution item; the OK handler calls this
            // only after ValidateValue has confirmed that an item is selected.
            reportViewer.PdfExportOption.ImageResolution = Int32.Parse(customResolutionCBox.SelectionBoxItem.ToString());
            // The up-down value is cast to int, so a fractional value is cut toward zero, for
            // example 79.9 becomes 79.
            reportViewer.PdfExportOption.ImageQuality = (int)imageQualityNUpDown.Value;
            reportViewer.PdfExportOption.Compress = compress.IsChecked.HasValue && compress.IsChecked.Value;
            reportViewer.PdfExportOption.EmbedFonts = embedFonts.IsChecked.HasValue && embedFonts.IsChecked.Value;
            // Same choice as GetEncryptionLevel, but stored as the enum rather than the number
            // used in the option string.
            reportViewer.PdfExportOption.SecurityLevel = GetSecurityLevel();
            // A password is kept only while its box asks for it, as in the option string, so a
            // reload ticks the boxes as they were left.
            reportViewer.PdfExportOption.UserPassword = OneOrZero(requiredPass) == 1 ? documentOpenPassword.Password : String.Empty;
            // Inverted against the line above: the typed change-permissions password is stored
            // only while the generate box is unticked.
            reportViewer.PdfExportOption.ChangePermissionsPassword = OneOrZero(generateChangePermissions) == 0 ? changeParmissionsPasword.Password : String.Empty;
            reportViewer.PdfExportOption.AllowPrinting = allowPrinting.IsChecked.HasValue && allowPrinting.IsChecked.Value;
            reportViewer.PdfExportOption.AllowCommenting = allowCommenting.IsChecked.HasValue && allowCommenting.IsChecked.Value;
            reportViewer.PdfExportOption.AllowChangingDocument = allowChanging.IsChecked.HasValue && allowChanging.IsChecked.Value;
            reportViewer.PdfExportOption.AllowCopyingContent = allowCopying.IsChecked.HasValue && allowCopying.IsChecked.Value;
            reportViewer.PdfExportOption.ReuseImage = reuseImage.IsChecked.HasValue && reuseImage.IsChecked.Value;

        }
        /// <summary>
        /// Builds the option string and saves options only when a resolution is selected and the
        /// page range is valid; otherwise the dialog stays open because DialogResult is not set. An
        /// invalid range turns the range text red. When the range is valid but no resolution is
        /// selected, the range text is reset to black.
        /// </summary>
        void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if(ValidateValue() && pagesRangeControl.IsValid)
            {
                // Example: pages 1-3, keep original off, quality 75, compress on, fonts off, low
                // encryption, only printing allowed, open password a&b and generate on give
                // pr=1-3&ko=0&cr=(item
                // text)&iq=75&co=1&ef=0&nlh=1&apri=1&acom=0&acha=0&acop=0&dop=a%26b&cpp=&ri=0.
                // Only the passwords are escaped, so an & or = in them cannot split a field.
                this.ExportOptions = String.Format("pr={0}&ko={1}&cr={2}&iq={3}&co={4}&ef={5}&nlh={6}&apri={7}&acom={8}&acha={9}&acop={10}&dop={11}&cpp={12}&ri={13}",
                                                    pagesRangeControl.PageRange,
                                                    OneOrZero(keepOriginal),
                                                    customResolutionCBox.SelectionBoxItem,
                                                    (int) imageQualityNUpDown.Value,
                                                    OneOrZero(compress),
                                                    OneOrZero(embedFonts),
                                                    GetEncryptionLevel(),
                                                    OneOrZero(allowPrinting),
                                                    OneOrZero(allowCommenting),
                                                    OneOrZero(allowChanging),
                                                    OneOrZero(allowCopying),
                                                    OneOrZero(requiredPass) == 1? Uri.EscapeDataString(documentOpenPassword.Password) : String.Empty,
                                                    OneOrZero(generateChangePermissions) == 0? Uri.EscapeDataString(changeParmissionsPasword.Password) : String.Empty,
                                                    OneOrZero(reuseImage)
                                                   );
                // The stored options follow the same password rules as the string, so the next
                // ApplyOption restores the boxes as they were left.
                SaveOption();
                // Setting DialogResult closes the child window and reports true to whoever opened
                // it.
                DialogResult = true;
            }
            else if(!pagesRangeControl.IsValid)
                pagesRangeControl.pageRange.Foreground = new SolidColorBrush(Colors.Red);
            else
                pagesRangeControl.pageRange.Foreground = new SolidColorBrush(Colors.Black);
        }

        /// <summary>
        /// Only the resolution choice is checked here; SelectedIndex is -1 when nothing is
        /// selected. The page range is validated separately by its own control.
        /// </summary>
        bool ValidateValue()
        {
            bool res = true;
            if (customResolutionCBox.SelectedIndex == -1)
                res = false;
            return res;
        }
        /// <summary>
        /// A null IsChecked, the indeterminate state, counts as 0, the same as unchecked.
        /// </summary>
        int OneOrZero(RadioButton control)
        {
            if (control.IsChecked.HasValue && control.IsChecked.Value)
                return 1;
            return 0;
        }
        /// <summary>
        /// Same rule as the RadioButton overload, applied to check boxes.
        /// </summary>
        int OneOrZero(System.Windows.Controls.CheckBox control)
        {
            if (control.IsChecked.HasValue && control.IsChecked.Value)
                return 1;
            return 0;
        }

        /// <summary>
        /// Number written to the nlh field: 0 for none, 1 for low, and 2 for high. The value 2 is
        /// also returned when neither of the first two radio buttons is checked.
        /// </summary>
        int GetEncryptionLevel()
        {
            if (OneOrZero(encryptionLevelNone) == 1) return 0;
            if (OneOrZero(encryptionLevelLow) == 1) return 1;
            return 2;
        }
      
        /// <summary>
        /// Mirrors GetEncryptionLevel case by case, mapping 0, 1 and 2 to None, Low40RC4 and
        /// High128RC4.
        /// </summary>
        SecurityLevel GetSecurityLevel()
        {
            if (OneOrZero(encryptionLevelNone) == 1) return SecurityLevel.None;
            if (OneOrZero(encryptionLevelLow) == 1) return SecurityLevel.Low40RC4;
            return SecurityLevel.High128RC4;
        }

        /// <summary>
        /// Setting DialogResult to false closes the window without touching ExportOptions or the
        /// saved options.
        /// </summary>
        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Check-change handler; before loading has finished it does nothing, because the Loaded
        /// handler calls UpdateControls itself once the restored states are in place.
        /// </summary>
        void Checked_change(object sender, RoutedEventArgs e)
        {
            if(isLoaded)
                UpdateControls();
        }

        /// <summary>
        /// Recomputes enabled states from the current check states alone, so it can run any number
        /// of times in any order of user clicks.
        /// </summary>
        void UpdateControls()
        {
            // Keeping the original images makes resolution and quality meaningless, so all three
            // of their controls are disabled together.
            if(keepOriginal.IsChecked.HasValue && keepOriginal.IsChecked.Value)
            {
                customResolutionCBox.IsEnabled = false;
                imageQualityNUpDown.IsEnabled = false;
                imageQualitySlider.IsEnabled = false;
            }
            else
            {
                customResolutionCBox.IsEnabled = true;
                imageQualityNUpDown.IsEnabled = true;
                imageQualitySlider.IsEnabled = true;
            }

            // With no encryption, every password and permission control is disabled; any other
            // level enables them all before the two password checks below narrow things down.
            if (encryptionLevelNone.IsChecked.HasValue && encryptionLevelNone.IsChecked.Value)
            {
                requiredPass.IsEnabled = false;
                documentOpenPassword.IsEnabled = false;
                generateChangePermissions.IsEnabled = false;
                changeParmissionsPasword.IsEnabled = false;
                allowPrinting.IsEnabled = false;
                allowCommenting.IsEnabled = false;
                allowChanging.IsEnabled = false;
                allowCopying.IsEnabled = false;

            }
            else
            {
                requiredPass.IsEnabled = true;
                documentOpenPassword.IsEnabled = true;
                generateChangePermissions.IsEnabled = true;
                changeParmissionsPasword.IsEnabled = true;
                allowPrinting.IsEnabled = true;
                allowCommenting.IsEnabled = true;
                allowChanging.IsEnabled = true;
                allowCopying.IsEnabled = true;
            }
            
            // This check runs after the security block, so the open-password box's final enabled
            // state follows its own check box.
            if (requiredPass.IsChecked.HasValue && requiredPass.IsChecked.Value)
                documentOpenPassword.IsEnabled = true;
            else
                documentOpenPassword.IsEnabled = false;

            // Inverted like the save rule: when the change-permissions password is generated, the
            // box for typing one is disabled.
            if (generateChangePermissions.IsChecked.HasValue && generateChangePermissions.IsChecked.Value)
                changeParmissionsPasword.IsEnabled = false;
            else
                changeParmissionsPasword.IsEnabled = true;
        }
        #endregion
    }
}
