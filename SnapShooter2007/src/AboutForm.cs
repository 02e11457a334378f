using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SnapShooter_2007
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Label labelAbout = new Label();
            labelAbout.Dock = DockStyle.Fill;
            labelAbout.TextAlign = ContentAlignment.MiddleCenter;
            labelAbout.Text = Application.ProductName + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            Controls.Add(labelAbout);
            BackColor = Color.Lavender;
            ClientSize = new Size(260, 80);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
        }
    }
}
