/*
 * Shows a custom modal message dialog in place of a standard message box. Every call funnels
 * through the five-argument show overload. That overload throws away the previously used form and
 * builds a fresh one. It then sizes the message label, picks an icon image and one of four button
 * panels, and shows the form modally between a pair of SystemManager.suspend calls. The form and
 * the top-most flag are static state shared by all callers, so showTopMost affects every later
 * dialog, not one already open.
 */
namespace External
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public static class AlertBox
    {
        /// <summary>
        /// Holds only the most recent dialog; the next show call disposes it, including this
        /// initial instance on the first call.
        /// </summary>
        private static AlertBoxForm form = new AlertBoxForm();
        private static bool topMost = false;
        /// <summary>
        /// The shorter overloads fill in a fixed default caption, the Asterisk icon and the OK
        /// button wherever an argument is left out.
        /// </summary>
        public static DialogResult show(IWin32Window parent, string message)
        {
            return show(parent, message, "SnapShooter 2007", MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }
        public static DialogResult show(IWin32Window parent, string message, MessageBoxIcon icon)
        {
            return show(parent, message, "SnapShooter 2007", icon, MessageBoxButtons.OK);
        }
        public static DialogResult show(IWin32Window parent, string message, string caption)
        {
            return show(parent, message, caption, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }
        public static DialogResult show(IWin32Window parent, string message, string caption, MessageBoxButtons buttons)
        {
            return show(parent, message, caption, MessageBoxIcon.Asterisk, buttons);
        }
        public static DialogResult show(IWin32Window parent, string message, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            return show(parent, message, "SnapShooter 2007", icon, buttons);
        }
        public static DialogResult show(IWin32Window parent, string message, string caption, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            // A new form per call means no label size, button panel or docking from the previous
            // message carries into this one.
            form.Dispose();
            form = new AlertBoxForm();
            form.lblCaption.Text = caption;
            form.lblText.Text = message;
            form.picIcon.Left = 11;
            form.picIcon.Top = 33;
            form.TopMost = topMost;
            // The label is auto-sized, so its width reaching MaximumSize.Width signals text that
            // needs wrapping; shorter text keeps its natural single-line size.
            if (form.lblText.Width >= form.lblText.MaximumSize.Width)
            {
                form.lblText.AutoSize = false;
                form.lblText.Width = form.lblText.MaximumSize.Width;
                try
                {
                    Graphics graph = form.CreateGraphics();
                    // MeasureString gives the width of the text as one line, and the loop adds one
                    // line height for each full maximum width in it. Example: measured width 750,
                    // maximum width 300, line height 13: the loop adds 13 twice (750 to 450 to
                    // 150) and stops, so the label grows by 26 pixels.
                    SizeF size = graph.MeasureString(form.lblText.Text, form.lblText.Font);
                    graph.Dispose();
                    float width = size.Width;
                    float height = size.Height;
                    while (width >= form.lblText.MaximumSize.Width)
                    {
                        form.lblText.Height += (int) height;
                        width -= form.lblText.MaximumSize.Width;
                    }
                }
                catch (Exception)
                {
                    // If measuring fails, the label simply takes its maximum size.
                    form.lblText.Size = form.lblText.MaximumSize;
                }
            }
            // The form must size itself to the label before the close button and the buttons below
            // are placed, because all of them are positioned from form.Width.
            form.AutoSize = true;
            form.picClose.Left = form.Width - (form.picClose.Width + 4);
            // MessageBoxIcon.Warning, Error, Stop and Information share values with Exclamation,
            // Hand and Asterisk, so they are covered here; Question and None fall to the
            // information image.
            switch (icon)
            {
                case MessageBoxIcon.Exclamation:
                    form.picIcon.Image = External.Properties.Resources.icon_warning; 
                    break;

                case MessageBoxIcon.Hand:
                    form.picIcon.Image = External.Properties.Resources.icon_error;
                    break;

                case MessageBoxIcon.Asterisk:
                    form.picIcon.Image = External.Properties.Resources.icon_info;
                    break;

                default:
                    form.picIcon.Image = External.Properties.Resources.icon_info;
                    break;
            }
            // All panels are hidden first so only the one chosen below is shown.
            form.panelOK.Visible = false;
            form.panelOKCancel.Visible = false;
            form.panelYesNo.Visible = false;
            form.panelYesNoCancel.Visible = false;
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    form.panelOK.Visible = true;
                    form.panelOK.Dock = DockStyle.Bottom;
                    // Centers the single button: with a form 300 wide and a button 75 wide, Left
                    // is 150 - 37 = 113.
                    form.btnOKOK.Left = (form.Width / 2) - (form.btnOKOK.Width / 2);
                    form.AcceptButton = form.btnOKOK;
                    // Enter and Escape both press OK when it is the only button.
                    form.CancelButton = form.btnOKOK;
                    form.btnOKOK.Focus();
                    break;

                case MessageBoxButtons.OKCancel:
                    form.panelOKCancel.Visible = true;
                    form.panelOKCancel.Dock = DockStyle.Bottom;
                    // OK ends 5 pixels left of the center and Cancel starts 5 pixels right of it,
                    // leaving a 10-pixel gap.
                    form.btnOKCancelOK.Left = (form.Width / 2) - (form.btnOKCancelOK.Width + 5);
                    form.btnOKCancelCancel.Left = (form.Width / 2) + 5;
                    form.AcceptButton = form.btnOKCancelOK;
                    form.CancelButton = form.btnOKCancelCancel;
                    form.btnOKCancelOK.Focus();
                    break;

                case MessageBoxButtons.YesNoCancel:
                    form.panelYesNoCancel.Visible = true;
                    form.panelYesNoCancel.Dock = DockStyle.Bottom;
                    // Yes ends at one third of the width, No is centered and Cancel starts at two
                    // thirds; with a 300-wide form, Yes ends at 100, No is centered on 150 and
                    // Cancel starts at 200.
                    form.btnYesNoCancelYes.Left = (form.Width / 3) - (form.btnYesNoCancelYes.Width);
                    form.btnYesNoCancelNo.Left = (form.Width / 2) - (form.btnYesNoCancelNo.Width / 2);
                    form.btnYesNoCancelCancel.Left = (int) (form.Width / 1.5);
                    form.AcceptButton = form.btnYesNoCancelYes;
                    form.CancelButton = form.btnYesNoCancelCancel;
                    form.btnYesNoCancelYes.Focus();
                    break;

                case MessageBoxButtons.YesNo:
                    form.panelYesNo.Visible = true;
                    form.panelYesNo.Dock = DockStyle.Bottom;
                    form.btnYesNoYes.Left = (form.Width / 2) - (form.btnYesNoYes.Width + 5);
                    form.btnYesNoNo.Left = (form.Width / 2) + 5;
                    form.AcceptButton = form.btnYesNoYes;
                    form.CancelButton = form.btnYesNoNo;
                    form.btnYesNoYes.Focus();
                    break;

                // Any other value, such as AbortRetryIgnore or RetryCancel, gets the OK layout.
                default:
                    form.panelOK.Visible = true;
                    form.panelOK.Dock = DockStyle.Bottom;
                    form.btnOKOK.Left = (form.Width / 2) - (form.btnOKOK.Width / 2);
                    form.AcceptButton = form.btnOKOK;
                    form.CancelButton = form.btnOKOK;
                    form.btnOKOK.Focus();
                    break;
            }
            // SystemManager.suspend is switched on just for the time the modal dialog is open and
            // switched off right after it closes.
            SystemManager.suspend(true);
            DialogResult result = DialogResult.Cancel;
            // With a null parent the dialog is shown without an explicit owner.
            if (parent != null)
            {
                result = form.ShowDialog(parent);
            }
            else
            {
                result = form.ShowDialog();
            }
            SystemManager.suspend(false);
            return result;
        }

        /// <summary>
        /// Only stores the flag; it takes effect when the next show call builds its form.
        /// </summary>
        public static void showTopMost(bool topMost)
        {
            AlertBox.topMost = topMost;
        }
    }
}
