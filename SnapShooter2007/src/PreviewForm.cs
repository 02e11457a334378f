using System.Drawing;
using System.Windows.Forms;

namespace SnapShooter_2007
{
    /// <summary>
    /// Shows an image at its real size, scrolling when it is larger than the window.
    /// </summary>
    public class PreviewForm : Form
    {
        public PreviewForm(Bitmap image)
        {
            PictureBox picImage = new PictureBox();
            picImage.Image = image;
            picImage.SizeMode = PictureBoxSizeMode.AutoSize;
            Controls.Add(picImage);
            AutoScroll = true;
            ClientSize = new Size(System.Math.Min(image.Width, 800), System.Math.Min(image.Height, 600));
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Preview";
        }
    }
}
