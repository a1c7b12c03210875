namespace GarteTo.Reporting.Silverlight.Client.Export
{
    /// <summary>
    /// The options an export dialog keeps between openings.
    /// </summary>
    public class ExportOptions
    {
        public ExportOptions()
        {
            PagesRange = "";
        }

        /// <summary>
        /// Pages and ranges separated by commas, such as "1,3-5"; empty for all pages.
        /// </summary>
        public string PagesRange { get; set; }
    }

    public class PdfExportOptions : ExportOptions
    {
        public PdfExportOptions()
        {
            UserPassword = "";
            ChangePermissionsPassword = "";
        }

        public bool KeepOriginalImageResolutionAndQuality { get; set; }
        public int ImageResolution { get; set; }
        public int ImageQuality { get; set; }
        public bool Compress { get; set; }
        public bool EmbedFonts { get; set; }
        public SecurityLevel SecurityLevel { get; set; }
        public string UserPassword { get; set; }
        public string ChangePermissionsPassword { get; set; }
        public bool AllowPrinting { get; set; }
        public bool AllowCommenting { get; set; }
        public bool AllowChangingDocument { get; set; }
        public bool AllowCopyingContent { get; set; }
        public bool ReuseImage { get; set; }
    }

    /// <summary>
    /// An image resolution in the PDF dialog's list, shown as its number.
    /// </summary>
    public class ImageResolutionValue
    {
        public ImageResolutionValue(int resolutionValue)
        {
            ResolutionValue = resolutionValue;
        }

        public int ResolutionValue { get; private set; }

        public override string ToString()
        {
            return ResolutionValue.ToString();
        }
    }
}
