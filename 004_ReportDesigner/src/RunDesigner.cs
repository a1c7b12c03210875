/*
 * Starts the report designer. It shows a splash form, registers the export filters, optionally
 * loads chart support, and builds a ribbon designer form. That form uses a FilePathResolver for
 * subreports and a ReportManager that holds one file slot. The command-line arguments are joined
 * into a single path; if that file exists, the template is read, converted when its root element
 * has no version, saved back and attached. The splash is hidden when the form is first shown or
 * when loading fails.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using GarteTo.Reporting.Designer;
using GarteTo.Reporting.Designer.RibbonUI;
using GarteTo.Reporting.Export.Csv;
using GarteTo.Reporting.Export.Excel;
using GarteTo.Reporting.Export.ExcelXml;
using GarteTo.Reporting.Export.Html;
using GarteTo.Reporting.Export.Pdf;
using GarteTo.Reporting.Export.Rtf;
using GarteTo.Reporting.Components;
using GarteTo.Reporting.DOM;
using System.Reflection;
using GarteTo.Framework.Windows.Forms;
using GarteTo.Framework.Serialization;
using GarteTo.Framework.Localization;
using GarteTo.Framework.Utilities;
using GarteTo.Framework.Logging;
using GarteTo.Reporting.Windows.Forms;

namespace ReportDesigner
{
	internal class RunDesigner
	{
        private const string MSChartAssemblyName = "GarteTo.Reporting.MSChart.dll";
        private const string MSChartSupportControlName = "GarteTo.Reporting.MSChart.MSChartSupport";
        /// <summary>
        /// Shared by Main and form_Shown, so Main must create it before the form can be shown.
        /// </summary>
        private static SplashFormHelper splash;

		[STAThread]
		static void Main(string[] args)
		{
            splash = new SplashFormHelper(new Splash());
            splash.ShowForm();
            bool success = true;
	        try
	        {
	            Application.EnableVisualStyles();
	            // Pumps pending messages so the splash can paint before the blocking setup work
	            // below runs.
	            Application.DoEvents();
	            RegisterFilters();
	            
                LoadMSChartAssembly();

	            DesignerUtils.LoadPrerequiered();


	            RibbonDesignerForm frm = new RibbonDesignerForm();
	            frm.Shown += new EventHandler(form_Shown);
	            frm.Designer.SubReportsResolver = new FilePathResolver();

	            string fileName = string.Empty;
	            // The arguments are joined with single spaces so an unquoted path containing
	            // spaces forms one name; for example, "C:\My" and "Report.rst" give "C:\My
	            // Report.rst". Runs of spaces in the original path are reduced to one.
	            if (args.Length > 0)
	                fileName = args[0];
	            for (int i = 1; i < args.Length; i++)
	                fileName = fileName + " " + args[i];
	            Document doc = null;
	            FileReportSlot reportSlot = new FileReportSlot();
	            ReportManager reportManager = new ReportManager();
	            // The single slot is where an opened file is saved, and it is attached to the
	            // designer together with the document.
	            reportManager.Reports.Add(reportSlot);

	            frm.Designer.DataSourceManager = reportManager;
                frm.Designer.ShowDesignTimeWarnings = true;

	            try
	            {
	                // An empty or missing file name skips loading, and the designer opens empty
	                // without an error.
	                if (fileName.Length != 0 && File.Exists(fileName))
	                {
	                    using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
	                    {
	                        Stream st = fs;
	                        XmlTextReader xml = new XmlTextReader(fs);
	                        // With a null resolver the reader fetches no external DTDs or
	                        // entities.
	                        xml.XmlResolver = null;
	                        // Reading stops at the first element, the root, which carries the
	                        // version attribute.
	                        while (xml.Read())
	                        {
	                            if (xml.NodeType == XmlNodeType.Element)
	                                break;
	                        }
	                        string version = xml.GetAttribute("version");
	                        // Rewound so that the converter or the deserializer reads the file
	                        // again from its start.
	                        fs.Position = 0;
	                        // A template with no version attribute, or an empty one, is taken to
	                        // be in the older format and converted in memory; the user is told, and
	                        // the file is written in the new format below.
	                        if (version == null || version.Length == 0)
	                        {
	                            MemoryStream tmpStream = new MemoryStream();
	                            DocumentConverter.Convert(fs, tmpStream);
	                            tmpStream.Position = 0;
                                st = tmpStream;
                                String message = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "TemplateHasBeenConverted2.xformat!", "The template has been converted to SharpShooter Reports 6.x format!");
                                MessageBox.Show(message, "Information", MessageBoxButtons.OK,MessageBoxIcon.Information);
	                        }
                            doc = (Document) XSerializationManager.Read(st);
	                    }

	                    // The slot keeps the original path, so SaveReport overwrites the opened
	                    // file even when nothing was converted.
	                    reportSlot.FilePath = fileName;
	                    reportSlot.SaveReport(doc);
	                    frm.Designer.AttachDocument(reportSlot, doc);
	                }
	            }
	            catch (XmlException)
	            {
                    splash.HideForm();
	                success = false;
                    FrameworkFormFactory.Factory.ShowMessage(Language.CurrentLanguage.GetString("Common.Exceptions", "FileIsCorrupted", "File is corrupted."), "SharpShooter Reports",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
	            }
	            catch (Exception e)
	            {
                    splash.HideForm();
	                success = false;
                    FrameworkFormFactory.Factory.ShowMessage(Language.CurrentLanguage.GetString("Common.Exceptions", "FileCannotBeLoaded", "File cannot be loaded.") + "\n" + e.Message, "SharpShooter Reports",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
	            }

                // Also reached after a failed load, so the designer still runs, with no document
                // attached.
                frm.WindowState = FormWindowState.Maximized;
                frm.ShowInTaskbar = true;
	            Application.Run(frm);
	        }
	        finally
	        {
	            // If setup throws before a load is attempted, success is still true and the splash
	            // is hidden here.
	            if (success)
                    splash.HideForm();
	        }
		}

		/// <summary>
		/// The instances are discarded; only what each constructor does has any effect.
		/// </summary>
		private static void RegisterFilters()
		{
		    new CsvExportFilter();
			new PdfExportFilter();
			new ExcelExportFilter();
		    new ExcelXmlExportFilter();
		    new HtmlExportFilter();
		    new RtfExportFilter();
		}

        /// <summary>
        /// If the chart assembly file is absent, this returns silently; any failure to load it or
        /// to create the support type is logged, and startup continues. A type name that is not
        /// found makes CreateInstance throw, and the general handler catches it.
        /// </summary>
        private static void LoadMSChartAssembly()
        {
            string assemblyDir = Path.GetDirectoryName(Application.ExecutablePath);
            string assemblyPath = System.IO.Path.Combine(assemblyDir, MSChartAssemblyName);

            if (!File.Exists(assemblyPath))
                return;

            try
            {
                Assembly chartAssembly = Assembly.LoadFile(assemblyPath);
                System.Activator.CreateInstance(chartAssembly.GetType(MSChartSupportControlName));
            }
            catch (BadImageFormatException)
            {
                Logger.WriteInfo(".NET Framework 4.0 is required use MicrosoftChart control.");
            }
            catch (Exception ex)
            {
                Logger.WriteInfo("Fail while loading Microsoft chart support for report designer. " + ex.ToString());
            }
        }

        /// <summary>
        /// Runs on the form's first Shown event; it brings the application to the front and removes
        /// the splash so it doesn't cover the designer.
        /// </summary>
        private static void form_Shown(object sender, EventArgs e)
        {
            FormsHelper.ActivateApplication();

            splash.HideForm();
        }

	}
}
