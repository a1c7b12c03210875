/*
 * Automates Visual Studio through its DTE COM object to delete and recreate toolbox tabs filled
 * with components from given assembly files. For one version, ProcessControls starts the IDE and
 * runs UninstallControls to delete existing tabs with the same names. If anything was deleted it
 * restarts the IDE, then runs InstallControls unless removing, and quits the IDE whether or not an
 * error occurred. Between Register and Revoke the class is also the thread's COM message filter,
 * so calls the busy IDE rejects with retry-later are retried.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using EnvDTE;
using EnvDTE80;

namespace ToolBoxUtils
{
    public sealed class InstallerToVS : IOleMessageFilter
    {
        /// <summary>
        /// Sets the message filter for the calling thread; passing null removes it. The previous
        /// filter comes back through the out parameter.
        /// </summary>
        [DllImport("ole32.dll")]
        static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

        public enum VsVersion
        {
            Vs2005,
            Vs2008,
            Vs2010,
            Vs2011
        }

        /// <summary>
        /// Returns without starting anything when both install and remove are false. Uninstall
        /// always runs first, so installing again replaces same-named tabs instead of adding a
        /// second copy.
        /// </summary>
        public void ProcessControls(string filePath, Install.TabInfo[] tabInfos, VsVersion vsVersion, bool install, bool remove)
        {
            if (install || remove)
            {
                //Collect the garbage
                GC.Collect();

                //Get Visual Studio Type
                Type vsType = null;
                // If the version is not registered, GetTypeFromProgID returns null and
                // CreateInstance throws; Install.ProcessControls catches and logs that.
                switch (vsVersion)
                {
                    case VsVersion.Vs2005:
                        vsType = Type.GetTypeFromProgID("VisualStudio.DTE.8.0");
                        break;
                    case VsVersion.Vs2008:
                        vsType = Type.GetTypeFromProgID("VisualStudio.DTE.9.0");
                        break;
                    case VsVersion.Vs2010:
                        vsType = Type.GetTypeFromProgID("VisualStudio.DTE.10.0");
                        break;
                    case VsVersion.Vs2011:
                        vsType = Type.GetTypeFromProgID("VisualStudio.DTE.11.0");
                        break;
                }

                //Runn VS
                DTE dte = (DTE)Activator.CreateInstance(vsType, true);
                // The finally quits whichever instance dte holds at that moment, the restarted one
                // if a restart happened.
                try
                {
                    //Uninstall
                    if (UninstallControls(dte, tabInfos, vsVersion))
                    {
                        //Close and rerun
                        dte.Quit();
                        // The restart also happens in remove mode, where the new instance is only
                        // quit in the finally block.
                        dte = (DTE)Activator.CreateInstance(vsType, true);
                    }
                    //Install
                    if (install && !remove)
                        InstallControls(dte, filePath, tabInfos, vsVersion);
                }
                finally
                {
                    //Close the DTE in the end of the process
                    dte.Quit();
                }
            }
        }

        /// <summary>
        /// Creates and discards a temporary project first, then adds one tab per TabInfo and loads
        /// each assembly into it. An assembly that fails is logged and the remaining assemblies
        /// still load.
        /// </summary>
        void InstallControls(DTE dte, string filePath, Install.TabInfo[] tabInfos, VsVersion vsVersion)
        {
            ManipulationsWithProjects(dte);

            //Working with tabs:
            Window w = dte.Windows.Item(EnvDTE.Constants.vsWindowKindToolbox);
            ToolBox tb = (ToolBox)w.Object;
            foreach (Install.TabInfo tabInfo in tabInfos)
            {
                //Add tab
                ToolBoxTab tabControls = tb.ToolBoxTabs.Add(tabInfo.Name);
                //Activating tab
                tabControls.Activate();
                //Adding controls to tab
                foreach (string dllname in tabInfo.Dlls)
                {
                    try
                    {
                        //Add control
                        tabControls.ToolBoxItems.Add(tabInfo.Name, System.IO.Path.Combine(filePath, dllname),
                                                     vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
                        //Getting controls
                        bool first = true;
                        // After every assembly add, all items in the tab so far are scanned, and
                        // the first item is never deleted. Example: the tab with RemoveItems
                        // {"DashboardViewer"} and false deletes items named DashboardViewer and
                        // keeps the rest.
                        foreach (ToolBoxItem tbi in tabControls.ToolBoxItems)
                        {
                            if (tabInfo.RemoveItems.Contains(tbi.Name) != tabInfo.LeaveRemoveItems && !first)
                            {
                                //Removing
                                tbi.Delete();
                            }
                            first = false;
                        } //end foreach
                    } //end try
                    catch(Exception ex)
                    {
                        EventLog.WriteEntry(Install.EventLogEntryName, tabInfo.Name + Environment.NewLine + ex.Message);
                    }
                } //end foreach in dlllist (controls)
            } //end foreach TabInfo[]
        }

        /// <summary>
        /// Returns true if any listed tab was found. The flag is set before Activate and Delete, so
        /// a tab that then fails to delete still counts and still causes the restart. Each tab's
        /// exception is logged and the loop goes on.
        /// </summary>
        bool UninstallControls(DTE dte, Install.TabInfo[] tabInfos, VsVersion vsVersion)
        {
            //Working with tabs:
            Window w = dte.Windows.Item(EnvDTE.Constants.vsWindowKindToolbox);
            ToolBox tb = (ToolBox)w.Object;
            bool flagRemoved = false;
            foreach (Install.TabInfo tabInfo in tabInfos)
            {
                try
                {
                    //Get tab
                    ToolBoxTab tabControls = tb.ToolBoxTabs.Item(tabInfo.Name);
                    //if it has already previously set, we delete it
                    if (tabControls != null)
                    {
                        flagRemoved = true;
                        //Activating tab
                        tabControls.Activate();
                        //Delete tab
                        tabControls.Delete();
                    }
                }
                catch(Exception ex)
                {
                    EventLog.WriteEntry(Install.EventLogEntryName, tabInfo.Name + Environment.NewLine + ex.Message);
                }
            }

            return flagRemoved;
        }

        /// <summary>
        /// Tries the C# Windows application template, then the Visual Basic one only if no project
        /// resulted. The project goes into a folder under the temp path. The solution is then
        /// closed without saving, even if both attempts failed.
        /// </summary>
        static void ManipulationsWithProjects(DTE dte)
        {
            string tempFileName = System.IO.Path.GetTempFileName();
            // Example: a temp file "tmp3F2A.tmp" gives the folder name "tmp3F2A", placed directly
            // under the temp path, because GetTempPath ends with a separator.
            string randomFilename = System.IO.Path.GetFileNameWithoutExtension(tempFileName);
            // GetTempFileName creates an empty file, deleted at the end; only its name without the
            // extension is reused, as a folder name under the temp path.
            string projectDirectory = String.Format("{0}{1}", System.IO.Path.GetTempPath(), randomFilename);
            Solution2 solution = dte.Solution as Solution2;
            Project tempProject = null;
            try
            {
                string projectTemplateFile = solution.GetProjectTemplate("WindowsApplication.zip", "CSharp");
                // The final false adds the project to the open solution rather than closing it
                // first.
                tempProject = solution.AddFromTemplate(projectTemplateFile, projectDirectory, "dummyproj", false);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(Install.EventLogEntryName,
                    "WindowsApplication.zip C#" + Environment.NewLine + ex.Message);
            }
            if (tempProject == null)
            {
                try
                {
                    string projectTemplateFile = solution.GetProjectTemplate("WindowsApplication.zip", "VisualBasic");
                    tempProject = solution.AddFromTemplate(projectTemplateFile, projectDirectory, "dummyproj1", false);
                }
                catch (Exception ex)
                {
                    EventLog.WriteEntry(Install.EventLogEntryName,
                        "WindowsApplication.zip VB" + Environment.NewLine + ex.Message);
                }
            }
            dte.Solution.Close(false);
            System.IO.File.Delete(tempFileName);
        }

        /// <summary>
        /// The previous filter is discarded, so Revoke leaves the thread with no filter instead of
        /// restoring the old one.
        /// </summary>
        public void Register()
        {
            try
            {
                IOleMessageFilter oldFilter;
                CoRegisterMessageFilter(this, out oldFilter);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(Install.EventLogEntryName, "Register()" + Environment.NewLine + ex.Message);
            }
        }

        public void Revoke()
        {
            try
            {
                IOleMessageFilter oldFilter;
                CoRegisterMessageFilter(null, out oldFilter);
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(Install.EventLogEntryName, "Revoke()" + Environment.NewLine + ex.Message);
            }
        }

        #region IOleMessageFilter members

        /// <summary>
        /// Zero accepts every incoming call.
        /// </summary>
        public int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
        {
            return 0;
        }


        public int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            const int SERVERCALL_RETRYLATER = 2;

            // Example: a retry-later rejection makes COM call again after 200 ms, repeatedly for
            // as long as that rejection keeps coming; any other reject type cancels.
            if (dwRejectType == SERVERCALL_RETRYLATER)
            {
                return 200;
            }
            // Too busy; cancel call.
            return -1;
        }


        public int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            const int PENDINGMSG_WAITDEFPROCESS = 2;

            // Call DispatchMessage and wait for another incoming call.
            return PENDINGMSG_WAITDEFPROCESS;
        }

        #endregion
    }
}
