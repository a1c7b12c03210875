// Stand-in for the product library's localization provider: binds component properties to
// strings of the current language.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace GarteTo.Framework.Localization
{
    /// <summary>
    /// One bound property: the target's Property is set to the string at Section/Key of the
    /// current language, or to DefaultText.
    /// </summary>
    public class LocalizationBind
    {
        public LocalizationBind(string section, string key, string property, string defaultText)
        {
            Section = section;
            Key = key;
            Property = property;
            DefaultText = defaultText;
        }

        public string Section { get; private set; }
        public string Key { get; private set; }
        public string Property { get; private set; }
        public string DefaultText { get; private set; }
    }

    public class LocalizationBindCollection : List<LocalizationBind>
    {
        public LocalizationBindCollection(LocalizationProvider provider, IList binds)
        {
            foreach (LocalizationBind bind in binds)
                Add(bind);
        }
    }

    public class LocalizationProvider : Component
    {
        private readonly Dictionary<object, LocalizationBindCollection> localizations =
            new Dictionary<object, LocalizationBindCollection>();

        public LocalizationProvider(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public void SetLocalization(object target, LocalizationBindCollection binds)
        {
            localizations[target] = binds;
        }

        /// <summary>
        /// Sets every bound property from the current language.
        /// </summary>
        public void Localize()
        {
            foreach (KeyValuePair<object, LocalizationBindCollection> localization in localizations)
            {
                foreach (LocalizationBind bind in localization.Value)
                {
                    PropertyDescriptor property = TypeDescriptor.GetProperties(localization.Key)[bind.Property];
                    if (property == null)
                        throw new ArgumentException("No property " + bind.Property + " on " + localization.Key.GetType().Name);
                    property.SetValue(localization.Key,
                        Language.CurrentLanguage.GetString(bind.Section, bind.Key, bind.DefaultText));
                }
            }
        }
    }

    /// <summary>
    /// A description read from the current language, with the given text as its default.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        private readonly string section;
        private readonly string key;

        public LocalizableDescriptionAttribute(string section, string key, string description)
            : base(description)
        {
            this.section = section;
            this.key = key;
        }

        public override string Description
        {
            get { return Language.CurrentLanguage.GetString(section, key, DescriptionValue); }
        }
    }
}
