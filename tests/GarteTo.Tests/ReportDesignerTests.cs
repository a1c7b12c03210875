/*
 * Runs the ReportDesigner program's Main inside this process on temporary .rst templates and
 * checks what it shows, reports and writes back. Start polls the open forms on a WinForms timer.
 * For the designer form it records the first node of the structure tree and closes the form, so
 * Main can return; every other visible form except the splash is treated as a message box, and its
 * private text is recorded before it is closed. Each test deletes the templates it writes; the
 * last one builds the program's file resolver through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using GarteTo.Reporting.Components;
using GarteTo.Reporting.Designer.RibbonUI;
using GarteTo.Reporting.DOM;
using Xunit;

namespace GarteTo.Tests
{
    public class ReportDesignerTests
    {
        /// <summary>
        /// Loaded by name from the test's probing path; its EntryPoint is Main.
        /// </summary>
        private static readonly Assembly program = Assembly.Load("ReportDesigner");

        private static string Template(string xml)
        {
            // A unique name in the temp folder, with the extension the designer opens.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rst");
            File.WriteAllText(file, xml);
            return file;
        }

        /// <summary>
        /// Runs the program's Main on the arguments. Message boxes are closed as they come, their
        /// messages kept; the designer is closed once shown, its structure's first line kept.
        /// </summary>
        private static string Start(List<string> messages, params string[] args)
        {
            string structure = null;
            // A WinForms timer ticks only while a message loop runs, which Main's own loop
            // provides while Invoke blocks.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // ToList takes a copy because closing a form changes OpenForms during the
                    // loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (form is RibbonDesignerForm)
                        {
                            TreeView tree = ((RibbonDesignerForm)form).Designer.Controls.OfType<TreeView>().Single();
                            // An empty tree gives "", which the tests read as "no document
                            // opened".
                            structure = tree.Nodes.Count == 0 ? "" : tree.Nodes[0].Text;
                            form.Close();
                        }
                        else if (form.GetType().Name != "Splash")
                        {
                            // The message text is read from a non-public instance field; a form
                            // without that field makes GetField return null and throws.
                            messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form) as string);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // Returns only after Main ends, that is, after the timer has closed the designer.
                program.EntryPoint.Invoke(null, new object[] { args });
            }
            return structure;
        }

        [Fact]
        public void EmptyStartOpensTheDesignerWithoutDocument()
        {
            var messages = new List<string>();
            Assert.Equal("", Start(messages));
            Assert.Empty(messages);
        }

        [Fact]
        public void NewTemplateIsReadSavedBackAndAttached()
        {
            string file = Template("<root type=\"GarteTo.Reporting.DOM.Document\" version=\"2\" Name=\"Invoice\"><Page type=\"GarteTo.Reporting.DOM.Page\" Name=\"Page1\" /></root>");
            // Backdated by an hour, so a later timestamp proves the designer saved the file.
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddHours(-1));
            var messages = new List<string>();
            Assert.Equal("Invoice (Document)", Start(messages, file));
            Assert.Empty(messages);
            Assert.True(File.GetLastWriteTimeUtc(file) > DateTime.UtcNow.AddMinutes(-1));
            Assert.Equal("Page1", (string)XDocument.Load(file).Root.Element("Page").Attribute("Name"));
            File.Delete(file);
        }

        [Fact]
        public void OldTemplateIsConvertedAndSavedInTheNewForm()
        {
            string file = Template("<Document Name=\"Letter\"><TextBox Name=\"Greeting\" /></Document>");
            var messages = new List<string>();
            Assert.Equal("Letter (Document)", Start(messages, file));
            // Converting the old form produces exactly one message box.
            Assert.Single(messages);
            XElement saved = XDocument.Load(file).Root;
            Assert.Equal("2", (string)saved.Attribute("version"));
            Assert.Equal("GarteTo.Reporting.DOM.TextBox", (string)saved.Element("TextBox").Attribute("type"));
            File.Delete(file);
        }

        [Fact]
        public void BrokenOrForeignFileIsReportedAndLeftAsItWas()
        {
            // Two cases: malformed XML, and a well-formed root whose type is not a report
            // document.
            foreach (string xml in new[] { "<root version=\"2\"><broken", "<root type=\"GarteTo.Charts.Chart\" version=\"2\" />" })
            {
                string file = Template(xml);
                var messages = new List<string>();
                Assert.Equal("", Start(messages, file));
                // Each case has its own message prefix, and the file must stay byte for byte as
                // written.
                Assert.StartsWith(xml.Contains("broken") ? "File is corrupted." : "File cannot be loaded.\n", messages.Single());
                Assert.Equal(xml, File.ReadAllText(file));
                File.Delete(file);
            }
        }

        [Fact]
        public void ResolverListsTemplatesBesideTheProgramAndReadsAGivenPath()
        {
            // The true argument allows a non-public constructor.
            IResolveSubReport resolver = (IResolveSubReport)Activator.CreateInstance(program.GetType("ReportDesigner.FilePathResolver"), true);
            // The program here is the test host: its folder's templates, by name alone.
            Assert.Equal(Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath), "*.rst").Select(Path.GetFileNameWithoutExtension),
                resolver.GetAvailableTemplateNames().Cast<string>());
            string file = Template("<root type=\"GarteTo.Reporting.DOM.Document\" version=\"2\" Name=\"Footer\" />");
            Assert.Equal("Footer", resolver.GetSubReportTemplate(file).Name);
            // A path that does not exist gives null instead of throwing.
            Assert.Null(resolver.GetSubReportTemplate(file + ".missing"));
            string listed = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileName(file));
            // Moving the template into the program folder makes it listed by name and readable by
            // name alone.
            File.Move(file, listed);
            string name = Path.GetFileNameWithoutExtension(listed);
            Assert.Contains(name, resolver.GetAvailableTemplateNames().Cast<string>());
            Assert.Equal("Footer", resolver.GetSubReportTemplate(name).Name);
            File.Delete(listed);
        }
    }
}
