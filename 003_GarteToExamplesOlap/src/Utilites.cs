using System.Windows.Forms;
using Microsoft.Win32;
using GarteTo.Framework.Utilities;

namespace GarteTo.Examples.Olap
{
	/// <summary>
	/// Helper methods for locating sample resources.
	/// </summary>
	public class Utilites
	{
		private const string SoftwareNode = @"Software\TalriVel";
		private const string OLAPNode = @"Software\TalriVel\SharpShooter OLAP";
		private const string HTMLContentKey = "HtmlSamples";
		
		private Utilites()
		{
		}

		#region Utilities

		/// <summary>
		/// Read string from the registry
		/// </summary>
		private static string ReadStringFromRegistry(string node, string key)
		{
			return ReadStringFromRegistry(node,key,"");
		}

		/// <summary>
		/// Read string from the registry
		/// </summary>
		/// <param name="defaultValue">Default value</param>
		private static string ReadStringFromRegistry(string node, string key, string defaultValue)
		{
			string val = defaultValue;

			try
			{
				// Any failure to open or read the key is swallowed, so the caller gets the default
				// instead of an exception.
				using(RegistryKey regKey = Registry.LocalMachine.OpenSubKey(node))
				{
					// If the node exists but the value is missing or not a string, the result is
					// null, not the default.
					if (regKey != null)
						val = regKey.GetValue(key) as string;
				}
			}
			catch
			{
			}

			return val;
		}


		/// <summary>
		/// Returns path to NorthWind database
		/// </summary>
		/// <returns>NorthWind database path</returns>
		public static string GetNorthWindPath()
		{
			// This relative file name is kept only when the registry read throws; a null result is
			// returned as is.
			string path = "NWIND.MDB";
			try
			{
				path = (string) RegistryAccessor.GetValue(@"SharpShooter OLAP\NorthWindPath");
			}
			catch {}
			return path;
		}

		/// <summary>
		/// Returns OleDb-style connection string to NorthWind database
		/// </summary>
		/// <returns>Connection string</returns>
		public static string GetNorthWindConnectionString()
		{
			return "Provider=\"Microsoft.Jet.OLEDB.4.0\";Data Source=" + GetNorthWindPath();
		}

		/// <summary>
		/// Returns path to directory where samples HTML files are stored
		/// </summary>
		/// <returns>HTML samples directory path</returns>
		public static string GetHtmlSamplesPath()
		{
			// Returns an empty string when the OLAP node is absent, and null when the node has no
			// such string value.
			return ReadStringFromRegistry(OLAPNode, HTMLContentKey);
		}

		#endregion
	}
}
