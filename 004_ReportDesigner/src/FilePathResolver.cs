/*
 * Supplies subreport templates to the designer from .rst files in the executable's folder.
 * GetAvailableTemplateNames lists those files by bare name, and GetSubReportTemplate loads either
 * a path as given or such a name turned back into a full path. No report data source is ever
 * provided.
 */
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using GarteTo.Reporting.Components;
using GarteTo.Reporting.DOM;
using GarteTo.Framework.Serialization;
using GarteTo.Reporting.Rendering;

namespace ReportDesigner
{
    #region File path resolver

    internal class FilePathResolver : IResolveSubReport
    {
        public GarteTo.Reporting.DOM.Document GetSubReportTemplate(string name)
        {
            // The name is a path as given, or a name from GetAvailableTemplateNames; a missing file
            // yields null rather than an exception.
            if (!File.Exists(name))
                name = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), name + ".rst");
            if (File.Exists(name))
                return (Document)XSerializationManager.Read(name);
            return null;
        }

        public StringCollection GetAvailableTemplateNames()
        {
            // Only files directly in this folder are listed, not files in subfolders.
            string path = Path.GetDirectoryName(Application.ExecutablePath);
            string[] tmpFileNames = Directory.GetFiles(path, "*.rst");

            StringCollection sc = new StringCollection();

            foreach (string fileName in tmpFileNames)
                sc.Add(Path.GetFileNameWithoutExtension(fileName));

            return sc;
        }

        /// <summary>
        /// Always returns null, so a subreport gets no data source from this resolver.
        /// </summary>
        public IReportSource GetSubReportSource(string name)
        {
            return null;
        }
    
    }

    #endregion
}
