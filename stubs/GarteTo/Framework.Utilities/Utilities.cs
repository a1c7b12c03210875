// Stand-in for the product library's utilities: registry settings, activation and type casts.
using System;
using System.Globalization;
using Microsoft.Win32;

namespace GarteTo.Framework.Utilities
{
    public static class RegistryAccessor
    {
        private const string BaseNode = @"Software\TalriVel";

        /// <summary>
        /// Reads value Name of HKLM\Software\TalriVel\Dir for the path "Dir\Name"; throws when it
        /// is not there.
        /// </summary>
        public static object GetValue(string path)
        {
            int split = path.LastIndexOf('\\');
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(BaseNode + "\\" + path.Substring(0, split)))
            {
                object value = key == null ? null : key.GetValue(path.Substring(split + 1));
                if (value == null)
                    throw new ArgumentException("No registry value " + path);
                return value;
            }
        }
    }

    public static class ActivationUtils
    {
        /// <summary>
        /// Nothing here shows an activation prompt, so there is nothing to suppress.
        /// </summary>
        public static void SuppressActivation()
        {
        }
    }

    public static class TypeUtilities
    {
        /// <summary>
        /// The value converted to the type, or null when it cannot be.
        /// </summary>
        public static object CastType(object value, Type type)
        {
            try
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception error) when (error is InvalidCastException || error is FormatException || error is OverflowException)
            {
                return null;
            }
        }
    }
}
