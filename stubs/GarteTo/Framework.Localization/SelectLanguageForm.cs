// Stand-in for the product library's language dialog: the default language and each localization
// file of the localization folder; OK makes the chosen one current.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GarteTo.Framework.Utilities;
using GarteTo.Olap.Windows.Forms;

namespace GarteTo.Framework.Localization
{
    public class SelectLanguageForm : Form
    {
        private readonly ListBox languages = new ListBox { Dock = DockStyle.Fill };
        private readonly Label folder = new Label { Dock = DockStyle.Bottom, Height = 30 };
        private readonly List<ILanguage> choices = new List<ILanguage> { Language.DefaultLanguage };

        public SelectLanguageForm()
        {
            ClientSize = new System.Drawing.Size(320, 240);
            languages.Items.Add("Default");
            string path = null;
            try
            {
                path = (string)RegistryAccessor.GetValue(@"Settings\LocalizationFolder");
                foreach (string file in Directory.GetFiles(path, "*.xml"))
                {
                    LocalizationFile localization = new LocalizationFile();
                    localization.Read(File.OpenRead(file));
                    Language language = new Language();
                    language.AddLocalizationFile(localization);
                    choices.Add(language);
                    languages.Items.Add(localization.Description ?? Path.GetFileNameWithoutExtension(file));
                }
            }
            catch (System.Exception error)
            {
                path = error.Message;
            }
            folder.Text = path;
            languages.SelectedIndex = System.Math.Max(0, choices.IndexOf(Language.CurrentLanguage));
            DialogLayout.Build(this, "Select language", languages);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(folder);
            Controls.SetChildIndex(folder, 1);
            ((Button)AcceptButton).Click += delegate { Language.CurrentLanguage = choices[languages.SelectedIndex]; };
        }

        /// <summary>
        /// Shows or hides the line that names the localization folder.
        /// </summary>
        public bool IsVisiblePanel
        {
            get { return folder.Visible; }
            set { folder.Visible = value; }
        }
    }
}
