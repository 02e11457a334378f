using System.Drawing;
using System.Windows.Forms;

namespace Upload
{
    /// <summary>
    /// Shows a status text in full, which the upload form's status strip may cut off.
    /// </summary>
    public class ShowItemForm : Form
    {
        public ShowItemForm(string text)
        {
            TextBox textItem = new TextBox();
            textItem.Multiline = true;
            textItem.ReadOnly = true;
            textItem.ScrollBars = ScrollBars.Vertical;
            textItem.Dock = DockStyle.Fill;
            textItem.Text = text;
            this.Controls.Add(textItem);
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(334, 120);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Status";
        }
    }
}
