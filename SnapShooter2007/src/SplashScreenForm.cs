using System.Drawing;
using System.Windows.Forms;

namespace SnapShooter_2007
{
    /// <summary>
    /// The splash screen's window: a borderless box that shows what is being loaded.
    /// </summary>
    public class SplashScreenForm : Form
    {
        private Label labelProgress;

        public SplashScreenForm()
        {
            labelProgress = new Label();
            labelProgress.Dock = DockStyle.Fill;
            labelProgress.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(labelProgress);
            BackColor = Color.Lavender;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            Size = new Size(300, 100);
        }

        public void setProgressText(string text)
        {
            labelProgress.Text = text;
            labelProgress.Refresh();
        }
    }
}
