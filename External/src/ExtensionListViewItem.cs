using System;
using System.Drawing;
using System.Windows.Forms;

namespace External
{
    /// <summary>
    /// One downloadable extension (plugin or language) in a list panel; one item of a panel is
    /// selected at a time.
    /// </summary>
    public class ExtensionListViewItem : Panel
    {
        public delegate void ClickedHandler(object sender);

        public event ClickedHandler Clicked;

        private string package;
        private ExtensionType type;
        private bool selected;
        private CheckBox checkInstalled;

        public ExtensionListViewItem(string text, string author, string description, string package, bool installed)
        {
            this.package = package;
            this.Size = new Size(410, 48);
            this.BackColor = Color.White;
            checkInstalled = new CheckBox();
            checkInstalled.Enabled = false;
            checkInstalled.Location = new Point(4, 4);
            checkInstalled.Size = new Size(18, 18);
            Label labelText = new Label();
            labelText.Font = new Font(Font, FontStyle.Bold);
            labelText.Text = text + (author.Length > 0 ? " - " + author : "");
            labelText.Location = new Point(24, 4);
            labelText.Size = new Size(380, 18);
            Label labelDescription = new Label();
            labelDescription.Text = description;
            labelDescription.Location = new Point(24, 24);
            labelDescription.Size = new Size(380, 20);
            Controls.AddRange(new Control[] { checkInstalled, labelText, labelDescription });
            foreach (Control control in Controls)
                control.Click += new EventHandler(item_Click);
            Click += new EventHandler(item_Click);
            setInstalled(installed);
        }

        private void item_Click(object sender, EventArgs e)
        {
            if (Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    if (control is ExtensionListViewItem)
                        ((ExtensionListViewItem)control).setSelected(false);
                }
            }
            setSelected(true);
            if (Clicked != null)
                Clicked(this);
        }

        private void setSelected(bool selected)
        {
            this.selected = selected;
            BackColor = selected ? SystemColors.Highlight : Color.White;
            ForeColor = selected ? SystemColors.HighlightText : SystemColors.ControlText;
        }

        public bool isSelected()
        {
            return selected;
        }

        public string getPackage()
        {
            return package;
        }

        public ExtensionType getType()
        {
            return type;
        }

        public void setType(ExtensionType type)
        {
            this.type = type;
        }

        public bool isInstalled()
        {
            return checkInstalled.Checked;
        }

        public void setInstalled(bool installed)
        {
            checkInstalled.Checked = installed;
        }
    }
}
