using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GarteTo.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the programs open, as a user would.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Runs the action; each modal dialog it opens goes, in turn, to the next answer, which
        /// closes it.
        /// </summary>
        public static void Answering(Action action, params Action<Form>[] answers)
        {
            int next = 0;
            Form last = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (dialog == null || dialog == last || next == answers.Length)
                        return;
                    last = dialog;
                    // Posted, so that a dialog the answer opens gets its own tick.
                    dialog.BeginInvoke(answers[next++], dialog);
                };
                timer.Start();
                action();
            }
        }

        public static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static void Ok(Form dialog)
        {
            ((Button)dialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Names the file in a file dialog and accepts it.
        /// </summary>
        public static Action<Form> File(string path)
        {
            return dialog =>
            {
                All(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(dialog).OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }
    }
}
