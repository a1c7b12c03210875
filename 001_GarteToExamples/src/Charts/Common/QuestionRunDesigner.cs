/*
 * Small fixed-size dialog that lets the user pick one of several named chart viewers and then
 * opens that viewer's designer. The caller fills Viewers before the form loads. OnLoad copies the
 * dictionary keys into a drop-down list, and picking an entry starts the matching viewer's
 * designer and closes the dialog. Entries added after load do not show up in the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarteTo.Charts.Windows.Forms;
using GarteTo.Framework.Localization;

namespace GarteTo.Examples.Charts.Common
{
    public class QuestionRunDesigner : Form
    {
        System.ComponentModel.IContainer components;
        private ComboBox viewerComboBox;
        private LocalizationProvider lp;
        private Dictionary<string, ChartViewer> viewers = new Dictionary<string,ChartViewer>();

        #region Конструктор

        public QuestionRunDesigner()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Конструктор

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewerComboBox = new System.Windows.Forms.ComboBox();
            lp = new LocalizationProvider(this.components);
            this.SuspendLayout();
            // 
            // viewerComboBox
            // 
            this.viewerComboBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.viewerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.viewerComboBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.viewerComboBox.FormattingEnabled = true;
            lp.SetLocalization(this.viewerComboBox, new LocalizationBindCollection(lp, new LocalizationBind[] {
            }));
            this.viewerComboBox.Location = new System.Drawing.Point(12, 12);
            this.viewerComboBox.Name = "viewerComboBox";
            this.viewerComboBox.Size = new System.Drawing.Size(401, 24);
            this.viewerComboBox.TabIndex = 0;
            this.viewerComboBox.SelectedIndexChanged += new System.EventHandler(this.viewerComboBox_SelectedIndexChanged);
            // 
            // QuestionRunDesigner
            // 
            lp.SetLocalization(lp, new LocalizationBindCollection(lp, new LocalizationBind[] {
            }));
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 46);
            this.Controls.Add(this.viewerComboBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            lp.SetLocalization(this, new LocalizationBindCollection(lp, new LocalizationBind[] {
                new LocalizationBind("Chart.SamplesCenter", "RunDesigner", "Text", "Run designer")
            }));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuestionRunDesigner";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Run designer";
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent

        #region Свойствия

        public Dictionary<string, ChartViewer> Viewers
        {
            get { return viewers; }
        }
        #endregion Свойствия

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            foreach (string name in viewers.Keys)
            {
                viewerComboBox.Items.Add(name);
            }

            // Runs after the list is filled and applies the localized form caption bound in
            // InitializeComponent.
            lp.Localize();
        }

        private void viewerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list holds only dictionary keys, so the chosen text maps back to its viewer by
            // direct lookup.
            viewers[(string)viewerComboBox.SelectedItem].RunDesigner();
            Close();
        }
    }
}
