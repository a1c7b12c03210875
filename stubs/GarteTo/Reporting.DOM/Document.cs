// Stand-in for the product library's report document model: a template is a tree of typed
// elements, read and written as XML.
using System.IO;
using System.Xml.Linq;

namespace GarteTo.Reporting.DOM
{
    public class Document
    {
        internal Document(XElement root)
        {
            Root = root;
        }

        internal XElement Root { get; private set; }

        public string Name
        {
            get { return (string)Root.Attribute("Name"); }
        }

        internal void Save(Stream stream)
        {
            new XDocument(Root).Save(stream);
        }
    }

    /// <summary>
    /// Converts templates of the old format, whose elements are typed by their names and whose
    /// root has no version.
    /// </summary>
    public static class DocumentConverter
    {
        /// <summary>
        /// Writes the template in the new form: each element gets the type its name stands for,
        /// and the root a version.
        /// </summary>
        public static void Convert(Stream source, Stream destination)
        {
            XElement root = XDocument.Load(source).Root;
            foreach (XElement element in root.DescendantsAndSelf())
                if (element.Attribute("type") == null)
                    element.SetAttributeValue("type", "GarteTo.Reporting.DOM." + element.Name.LocalName);
            root.SetAttributeValue("version", "2");
            new XDocument(root).Save(destination);
        }
    }
}
