// Stand-in for the product library's localization: the current language and its strings.
using System.Collections.Generic;

namespace GarteTo.Framework.Localization
{
    public interface ILanguage
    {
        string GetString(string section, string key, string defaultText);
    }

    /// <summary>
    /// A language is a set of strings by section and key; a string it lacks falls back to the
    /// caller's default text, so the default language is an empty one.
    /// </summary>
    public class Language : ILanguage
    {
        private static readonly Language defaultLanguage = new Language();
        private static ILanguage currentLanguage = defaultLanguage;

        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static ILanguage DefaultLanguage
        {
            get { return defaultLanguage; }
        }

        public static ILanguage CurrentLanguage
        {
            get { return currentLanguage; }
            set { currentLanguage = value ?? defaultLanguage; }
        }

        /// <summary>
        /// Adds the file's strings; a later file's string replaces an earlier one's.
        /// </summary>
        public void AddLocalizationFile(LocalizationFile file)
        {
            foreach (KeyValuePair<string, string> text in file.Strings)
                strings[text.Key] = text.Value;
        }

        public string GetString(string section, string key, string defaultText)
        {
            string text;
            return strings.TryGetValue(LocalizationFile.Key(section, key), out text) ? text : defaultText;
        }
    }
}
