/*
 * Parses the installer's command-line arguments, picks which toolbox tab groups to handle, and
 * drives an InstallerToVS instance across four Visual Studio versions to add or remove those tabs.
 * Main narrows the static tab table using the key string in the third argument. It then registers
 * the COM message filter, runs ProcessControls and revokes the filter. Each version is tried in
 * its own try block, so a failure for one version is logged to the event log and the later
 * versions still run. Errors end as event-log entries rather than escaping Main.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ToolBoxUtils
{
    public static class Install
    {
        /// <summary>
        /// One toolbox tab: its display name, the assembly file names whose components are added to
        /// it, and the item names that are filtered after each add.
        /// </summary>
        public class TabInfo
        {
            public readonly string Name;
            public readonly string[] Dlls;
            public readonly List<string> RemoveItems;
            /// <summary>
            /// Inverts the filter in InstallControls: when false, items whose names are in
            /// RemoveItems are deleted; when true, items whose names are not in it are deleted.
            /// </summary>
            public readonly bool LeaveRemoveItems;

            /// <summary>
            /// No filtering: with an empty RemoveItems and LeaveRemoveItems false, Contains returns
            /// false, which equals false, so no item is deleted.
            /// </summary>
            public TabInfo(string name, params string[] dlls)
            {
                Name = name;
                Dlls = dlls;
                RemoveItems = new List<string>();
                LeaveRemoveItems = false;
            }

            public TabInfo(string name, List<string> removeItems, bool leaveRemoveItems, params string[] dlls)
            {
                Name = name;
                Dlls = dlls;
                RemoveItems = removeItems;
                LeaveRemoveItems = leaveRemoveItems;
            }
        }

        /// <summary>
        /// Entries are picked by position, so the entry at index i is selected by the character
        /// KeyMap[i]; reordering this array changes what each key means.
        /// </summary>
        private static TabInfo[] tabInfos = new TabInfo[5] {
            new TabInfo("SharpShooter Reports", "GarteTo.Reporting.dll",
                        "GarteTo.Reporting.Export.CSV.dll",
                        "GarteTo.Reporting.Export.Excel.dll",
                        "GarteTo.Reporting.Export.ExcelXML.dll",
                        "GarteTo.Reporting.Export.HTML.dll",
                        "GarteTo.Reporting.Export.PDF.dll",
                        "GarteTo.Reporting.Export.RTF.dll",
                        "GarteTo.Reporting.Export.XPS.dll",
                        "GarteTo.Reporting.Web.dll",
                        "GarteTo.Reporting.MSChart.dll"),
            new TabInfo("SharpShooter Gauges", "GarteTo.Instrumentation.dll",
                        "GarteTo.Framework.Connectivity.dll",
                        "GarteTo.Instrumentation.Web.dll"),
            new TabInfo("SharpShooter Dashboards", new List<string> {
                                                          "IndicatorWidget", "DashboardViewer"
                                                      }, false,
                        "GarteTo.Instrumentation.dll",
                        "GarteTo.Instrumentation.Web.dll",
                        "GarteTo.Charts.dll",
                        "GarteTo.Chart.Web.dll"),
            new TabInfo("SharpShooter Charts", new List<string> {
                                                          "DashboardViewer"
                                                      }, false,
                        "GarteTo.Charts.dll",
                        "GarteTo.Chart.Web.dll"),
            new TabInfo("SharpShooter OLAP", "GarteTo.Olap.dll")
        };

        public static string EventLogEntryName
        {
            get { return "SharpShooter Collection"; }
        }

        /// <summary>
        /// Each character selects the tabInfos entry at the same index: 'R' gives 0, 'G' 1, 'D' 2,
        /// 'C' 3, 'O' 4. The match is case-sensitive.
        /// </summary>
        private static readonly string KeyMap = "RGDCO";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Expected arguments: [0] "r" for remove, [1] install root whose "bin" folder holds
            // the assemblies, [2] tab key string, and [4] to [7] "1" to enable the 2005, 2008,
            // 2010 and 2011 versions. With fewer than eight arguments the indexing throws, and the
            // exception is only logged.
            try
            {
                // The filter reads the field before this assignment replaces it, so it still
                // selects from all five entries.
                tabInfos = GetFilteredTabInfos(args[2]);

                string targetDirectory = Path.Combine(args[1].Trim(), "bin");
                // Values are trimmed before comparing, so " r " means remove; any other value
                // means install.
                bool remove = args[0].Trim() == "r";
                bool installVS05 = args[4].Trim() == "1";
                bool installVS08 = args[5].Trim() == "1";
                bool installVS10 = args[6].Trim() == "1";
                bool installVS11 = args[7].Trim() == "1";
                // Register comes before any DTE call so this object acts as the thread's COM
                // message filter during the automation; Revoke unregisters it afterwards.
                InstallerToVS installer = new InstallerToVS();
                installer.Register();
                ProcessControls(installer, targetDirectory, installVS05, installVS08, installVS10, installVS11, remove);
                installer.Revoke();
            }
            catch (Exception ex)
            {
                // Writing to the event log can throw as well; the empty catch keeps that second
                // failure from escaping Main.
                try
                {
                    EventLog.WriteEntry(Install.EventLogEntryName, "CreateToolBox " + Environment.NewLine + ex.Message);
                }
                catch
                { }
            }
            try
            {
                Application.Exit();
            }
            catch
            { }
        }

        /// <summary>
        /// Unknown characters are skipped, repeated ones add the same tab again, and output order
        /// follows the key string. Example: "CRx" yields entry 3, then entry 0. An empty string
        /// yields an empty array, so no tab is touched, but Visual Studio is still launched for
        /// each enabled version.
        /// </summary>
        static TabInfo[] GetFilteredTabInfos(string keys)
        {
            List<TabInfo> retTabInfos = new List<TabInfo>();
            foreach (char key in keys)
            {
                if (KeyMap.IndexOf(key) >= 0)
                {
                    retTabInfos.Add(tabInfos[KeyMap.IndexOf(key)]);
                }
            }
            return retTabInfos.ToArray();
        }

        /// <summary>
        /// When remove is true, every version is processed whatever its flag, because
        /// InstallerToVS.ProcessControls runs whenever install or remove is true.
        /// </summary>
        private static void ProcessControls(InstallerToVS installer, string targetDirectory, bool installVS05,
                                            bool installVS08, bool installVS10, bool installVS11, bool remove)
        {
            try
            {
                installer.ProcessControls(targetDirectory, tabInfos, InstallerToVS.VsVersion.Vs2005, installVS05, remove);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(EventLogEntryName,
                    "installer.ProcessControls(targetDirectory, libraries, InstallerToVS.VsVersion.Vs2005, install)" +
                    Environment.NewLine + ex.Message);
            }
            try
            {
                installer.ProcessControls(targetDirectory, tabInfos, InstallerToVS.VsVersion.Vs2008, installVS08, remove);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(EventLogEntryName,
                    "installer.ProcessControls(targetDirectory, libraries, InstallerToVS.VsVersion.Vs2008, install)" +
                    Environment.NewLine + ex.Message);
            }
            try
            {
                installer.ProcessControls(targetDirectory, tabInfos, InstallerToVS.VsVersion.Vs2010, installVS10, remove);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(EventLogEntryName,
                    "installer.ProcessControls(targetDirectory, libraries, InstallerToVS.VsVersion.Vs2010, install)" +
                    Environment.NewLine + ex.Message);
            }
            try
            {
                installer.ProcessControls(targetDirectory, tabInfos, InstallerToVS.VsVersion.Vs2011, installVS11, remove);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(EventLogEntryName,
                    "installer.ProcessControls(targetDirectory, libraries, InstallerToVS.VsVersion.Vs2011, install)" +
                    Environment.NewLine + ex.Message);
            }
        }
    }
}
