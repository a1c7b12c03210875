// Stand-in for the product library's XML serialization: reads the object a file's root names.
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Linq;
using GarteTo.Reporting.DOM;

namespace GarteTo.Framework.Serialization
{
    public static class XSerializationManager
    {
        /// <summary>
        /// The object the root's type names (a report document). A file that is not XML raises
        /// XmlException; one whose root is of no known type, SerializationException.
        /// </summary>
        public static object Read(Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            string type = (string)root.Attribute("type") ?? root.Name.LocalName;
            if (type.Substring(type.LastIndexOf('.') + 1) != "Document")
                throw new SerializationException("The file holds a '" + type + "', not a report document.");
            return new Document(root);
        }

        public static object Read(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return Read(stream);
        }
    }
}
