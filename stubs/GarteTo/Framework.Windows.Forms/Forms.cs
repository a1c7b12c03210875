// Stand-in for the product library's form helpers: the splash, message boxes and activation.
using System.Linq;
using System.Windows.Forms;

namespace GarteTo.Framework.Windows.Forms
{
    /// <summary>
    /// Shows a splash form until the program is ready; hiding it twice does no harm.
    /// </summary>
    public class SplashFormHelper
    {
        private readonly Form form;

        public SplashFormHelper(Form form)
        {
            this.form = form;
        }

        public void ShowForm()
        {
            form.Show();
            form.Refresh();
        }

        public void HideForm()
        {
            form.Hide();
        }
    }

    public class FrameworkFormFactory
    {
        private static readonly FrameworkFormFactory factory = new FrameworkFormFactory();

        public static FrameworkFormFactory Factory
        {
            get { return factory; }
        }

        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public static class FormsHelper
    {
        /// <summary>
        /// Brings the program's last opened visible form to the front.
        /// </summary>
        public static void ActivateApplication()
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (form != null)
                form.Activate();
        }
    }
}
