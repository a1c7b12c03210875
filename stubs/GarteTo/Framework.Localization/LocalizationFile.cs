// Stand-in for the product library's localization files: an XML file with a description and the
// strings of one language by section and key.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace GarteTo.Framework.Localization
{
    /// <summary>
    /// Reads &lt;Localization Description="..."&gt;&lt;Section Name="..."&gt;&lt;String Key="..."
    /// Value="..."/&gt;&lt;/Section&gt;&lt;/Localization&gt;.
    /// </summary>
    public class LocalizationFile
    {
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public string Description { get; private set; }

        internal IDictionary<string, string> Strings
        {
            get { return strings; }
        }

        internal static string Key(string section, string key)
        {
            return section + "\n" + key;
        }

        public void Read(Stream stream)
        {
            using (stream)
            {
                XElement root = XDocument.Load(stream).Root;
                Description = (string)root.Attribute("Description");
                foreach (XElement section in root.Elements("Section"))
                    foreach (XElement text in section.Elements("String"))
                        strings[Key((string)section.Attribute("Name"), (string)text.Attribute("Key"))] = (string)text.Attribute("Value");
            }
        }
    }

    public interface ILocalize
    {
        void Localize();
    }
}
