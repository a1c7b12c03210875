using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace GarteTo.Tests
{
    public class ToolBoxUtilsTests
    {
        // Mono writes EventLog entries as files under this folder, one per entry. Main ends with
        // Application.Exit, whose quit would end the next message loop of this process, so the
        // program runs in a process of its own, as it does when started.
        static string[] RunInstall(params string[] args)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ToolBoxUtils.exe") }.Concat(args).Select(a => "\"" + a + "\"")));
            start.UseShellExecute = false;
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + folder;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            string logs = Path.Combine(folder, "Application");
            return Directory.Exists(logs)
                ? Directory.GetFiles(logs).OrderBy(f => f).Select(File.ReadAllText).ToArray()
                : new string[0];
        }

        [Fact]
        public void InstallLogsActivationFailureOfEachFlaggedVersionOnly()
        {
            string[] entries = RunInstall("i", "/opt/base", "RGDCO", "", "1", "0", "1", "0");
            foreach (string version in new[] { "Vs2005", "Vs2010" })
            {
                Assert.Contains(entries, e => e.Contains(version) && e.Contains("Unmanaged activation is not supported"));
            }
            Assert.DoesNotContain(entries, e => e.Contains("Vs2008") || e.Contains("Vs2011"));
        }

        [Fact]
        public void TooFewArgumentsLogCreateToolBox()
        {
            string[] entries = RunInstall("i", "/opt/base", "RGDCO");
            Assert.Single(entries);
            Assert.Contains("CreateToolBox", entries[0]);
        }
    }
}
