/*
 * Lets the user drag the alert window by its caption label and close it with the close picture.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace External
{
    public partial class AlertBoxForm : Form
    {
        /// <summary>
        /// Cursor position inside the caption label where the drag started. Mouse-down sets it, and
        /// each move uses it.
        /// </summary>
        private Point grabPoint;

        public AlertBoxForm()
        {
            InitializeComponent();
            grabPoint = Location;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            grabPoint.X = e.X;
            grabPoint.Y = e.Y;
            this.Invalidate();
        }

        private void lblCaption_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                int newLeft, newTop;

                // e.X is measured from the label, so the form moves by the cursor's drift from the
                // grab point. For example, grabbing at 10 with the cursor now at 15 moves the form
                // 5 pixels right.
                newLeft = Location.X + (e.X - grabPoint.X);
                newTop = Location.Y + (e.Y - grabPoint.Y);
                Location = new Point(newLeft, newTop);
            }
        }
    }
}
