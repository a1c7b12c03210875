/*
 * Supplies the viewer's interface texts as read-only properties that each return a fixed English
 * string. Controls and dialogs bind to them by property name, so a binding resolves only if its
 * path matches a name here exactly. The class keeps no state, so every instance returns the same
 * texts, and no other language can be chosen.
 */
namespace GarteTo.Reporting.Silverlight.Client.Localization
{
    /// <summary>
    /// The viewer's texts, which its controls and dialogs bind to by name.
    /// </summary>
    public class LocalizationManager
    {
        public string ServerError { get { return "Server error"; } }
        public string PageLoading { get { return "Loading page..."; } }
        public string ProgressRendering { get { return "Rendering report..."; } }
        /// <summary>
        /// NoReportModel puts this text into the no-report presenter each time it updates that
        /// presenter.
        /// </summary>
        public string NoReport { get { return "No report"; } }
        public string TextNotFound { get { return "The text was not found."; } }
        public string DocumentElementTitleBookmark { get { return "Bookmarks"; } }
        /// <summary>
        /// The Excel dialog's texts: its title, the page-range choices with their help text, the
        /// two export modes, the accuracy label and the buttons.
        /// </summary>
        public string ExcelOptionsDialogTitle { get { return "Export to Excel"; } }
        public string ExcelOptionsDialogAll { get { return "All"; } }
        public string ExcelOptionsDialogPages { get { return "Pages:"; } }
        /// <summary>
        /// The syntax this help text shows is the one ExportOptions.PagesRange holds: "1,3,5-12"
        /// means pages 1 and 3 and pages 5 through 12, eight pages in all.
        /// </summary>
        public string ExcelOptionsDialogText { get { return "Enter page numbers and/or page ranges separated by commas, for example 1,3,5-12."; } }
        public string ExcelOptionsDialogPageRangeGroup { get { return "Page range"; } }
        public string ExcelOptionsDialogExportModeGroup { get { return "Export mode"; } }
        public string ExcelOptionsDialogDocumentOnSheet { get { return "Document on one sheet"; } }
        public string ExcelOptionsDialogPagePerSheet { get { return "Page per sheet"; } }
        public string ExcelOptionsDialogAccuracy { get { return "Accuracy:"; } }
        public string ExcelOptionsDialogPageBreaks { get { return "Without page breaks"; } }
        public string ExcelOptionsDialogOK { get { return "OK"; } }
        public string ExcelOptionsDialogCancel { get { return "Cancel"; } }
        /// <summary>
        /// The PDF dialog's texts, in three groups: image settings, security settings, and the
        /// Compress and Embed fonts switches.
        /// </summary>
        public string PdfOptionsDialogTitle { get { return "Export to PDF"; } }
        public string PdfOptionsDialogImageSettings { get { return "Image settings"; } }
        public string PdfOptionsDialogKeepOriginal { get { return "Keep original resolution and quality"; } }
        public string PdfOptionsDialogCustomResolution { get { return "Resolution:"; } }
        public string PdfOptionsDialogImageQuality { get { return "Quality:"; } }
        public string PdfOptionsDialogImageReusing { get { return "Reuse images"; } }
        public string PdfOptionsDialogSecuritySettings { get { return "Security settings"; } }
        public string PdfOptionsDialogEncryptionLevel { get { return "Encryption level:"; } }
        /// <summary>
        /// The three texts offered for the encryption level.
        /// </summary>
        public string PdfOptionsDialogNone { get { return "None"; } }
        public string PdfOptionsDialogLow { get { return "Low (40-bit RC4)"; } }
        public string PdfOptionsDialogHigh { get { return "High (128-bit RC4)"; } }
        public string PdfOptionsDialogRequiredPassword { get { return "Require a password to open the document"; } }
        public string PdfOptionsDialogDocumentOPText { get { return "Document open password:"; } }
        public string PdfOptionsDialogGenerateChangePermissions { get { return "Generate the permissions password"; } }
        /// <summary>
        /// A binding must use this property name exactly as it is spelled here, or it finds no
        /// text.
        /// </summary>
        public string PdfOptionsDialogChangeParmissionsPaswordText { get { return "Permissions password:"; } }
        public string PdfOptionsDialogAllowPrinting { get { return "Allow printing"; } }
        public string PdfOptionsDialogAllowCommenting { get { return "Allow commenting"; } }
        public string PdfOptionsDialogAllowChanging { get { return "Allow changing the document"; } }
        public string PdfOptionsDialogAllowCopying { get { return "Allow copying content"; } }
        public string PdfOptionsDialogCompress { get { return "Compress"; } }
        public string PdfOptionsDialogEmbedFonts { get { return "Embed fonts"; } }
        /// <summary>
        /// Each dialog has its own OK and Cancel texts, so each dialog binds to its own property
        /// names.
        /// </summary>
        public string PdfOptionsDialogOK { get { return "OK"; } }
        public string PdfOptionsDialogCancel { get { return "Cancel"; } }
    }
}
