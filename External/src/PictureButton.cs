/*
 * A picture box that acts as a pressable button: it shifts one pixel down and right while the left
 * mouse button is held on it, and shifts back on release or when the pointer leaves.
 */
namespace External
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public class PictureButton : PictureBox
    {
        /// <summary>
        /// True exactly while the control is offset by (1, 1); each handler that clears it also
        /// moves the control back, so the offset is undone only once.
        /// </summary>
        private bool clicked;

        public PictureButton()
        {
            this.clicked = false;
            base.MouseDown += new MouseEventHandler(this.PictureButton_MouseDown);
            base.MouseUp += new MouseEventHandler(this.PictureButton_MouseUp);
            base.MouseLeave += new EventHandler(this.PictureButton_MouseLeave);
        }

        private void PictureButton_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.clicked = true;
                base.Location = new Point(base.Location.X + 1, base.Location.Y + 1);
            }
        }

        private void PictureButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.clicked)
            {
                base.Location = new Point(base.Location.X - 1, base.Location.Y - 1);
                this.clicked = false;
            }
        }

        private void PictureButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a release inside the control's bounds restores the position here; otherwise the
            // MouseLeave handler restores it when it fires.
            if (((e.X > 0) && (e.X <= base.Bounds.Width)) && ((e.Y > 0) && (e.Y <= base.Bounds.Height)))
            {
                if (this.clicked && ((e.Button & MouseButtons.Left) == MouseButtons.Left))
                {
                    this.clicked = false;
                    base.Location = new Point(base.Location.X - 1, base.Location.Y - 1);
                }
            }
        }
    }
}
