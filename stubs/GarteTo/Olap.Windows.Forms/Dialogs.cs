// Stand-in for the product library's pivot grid dialogs: print settings, and the plain layout
// dialog that moves fields between the cube's areas.
using System;
using System.Linq;
using System.Windows.Forms;
using GarteTo.Olap;

namespace GarteTo.Olap.Windows.Forms
{
    internal static class DialogLayout
    {
        /// <summary>
        /// Puts content above OK and Cancel buttons.
        /// </summary>
        public static void Build(Form form, string text, Control content)
        {
            form.Text = text;
            form.StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            content.Dock = DockStyle.Fill;
            form.Controls.Add(content);
            form.Controls.Add(buttons);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
        }
    }

    /// <summary>
    /// Edits a copy of the print settings; PrintSettings gives the edited copy.
    /// </summary>
    public class PrintSettingsDialog : Form
    {
        private readonly PropertyGrid grid = new PropertyGrid { ToolbarVisible = false };

        public PrintSettingsDialog()
        {
            DialogLayout.Build(this, "Print settings", grid);
        }

        public DataCubePrintSettings PrintSettings
        {
            get { return (DataCubePrintSettings)grid.SelectedObject; }
            set { grid.SelectedObject = value.Clone(); }
        }
    }

    internal class LayoutDialog : Form
    {
        private readonly DataCube cube;
        private readonly FieldsCollection[] areas;
        private readonly ListBox[] lists;

        public LayoutDialog(DataCube cube)
        {
            this.cube = cube;
            areas = new[] { cube.InactiveFields, cube.YDimensions, cube.XDimensions, cube.Facts };
            string[] names = { "Fields", "Y dimensions", "X dimensions", "Facts" };
            TableLayoutPanel panel = new TableLayoutPanel { ColumnCount = 4, RowCount = 2 };
            lists = new ListBox[areas.Length];
            for (int i = 0; i < areas.Length; i++)
            {
                int target = i;
                lists[i] = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Caption", Height = 200 };
                foreach (Field field in areas[i])
                    lists[i].Items.Add(field);
                Button move = new Button { Text = "To " + names[i], AutoSize = true };
                move.Click += delegate { MoveSelectedTo(target); };
                panel.Controls.Add(lists[i], i, 0);
                panel.Controls.Add(move, i, 1);
            }
            DialogLayout.Build(this, "Layout", panel);
            ClientSize = new System.Drawing.Size(640, 300);
        }

        private void MoveSelectedTo(int target)
        {
            foreach (ListBox list in lists.Where(l => l != lists[target] && l.SelectedItem != null).ToArray())
            {
                object field = list.SelectedItem;
                list.Items.Remove(field);
                lists[target].Items.Add(field);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (DialogResult != DialogResult.OK)
                return;
            for (int i = 0; i < areas.Length; i++)
            {
                areas[i].Clear();
                foreach (Field field in lists[i].Items)
                    areas[i].Add(field);
            }
        }
    }
}

namespace GarteTo.Olap
{
    /// <summary>
    /// Edits a copy of a cell style; CellStyle gives the edited copy.
    /// </summary>
    public class CellStyleEditorForm : Form
    {
        private readonly PropertyGrid grid = new PropertyGrid { ToolbarVisible = false };

        public CellStyleEditorForm()
        {
            GarteTo.Olap.Windows.Forms.DialogLayout.Build(this, "Cell style", grid);
        }

        public CellStyle CellStyle
        {
            get { return (CellStyle)grid.SelectedObject; }
            set { grid.SelectedObject = value.Clone(); }
        }
    }
}
