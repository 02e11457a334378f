using System;
using System.Windows.Forms;

namespace External
{
    /// <summary>
    /// This class is used to display exception information to the user
    /// </summary>
    public static class ErrorBox
    {
        /// <summary>
        /// Both fields are created once on first use of the class, so every call reuses the same
        /// dialog and its previous label text is overwritten each time.
        /// </summary>
        private static LocalResourceManager resourceManager = new LocalResourceManager("External.Strings");

        /// <summary>
        /// A single shared form means calls are not reentrant; showing a second error while one is
        /// open goes to the same instance.
        /// </summary>
        private static ErrorBoxForm form = new ErrorBoxForm();

        /// <summary>
        /// Displays an error form with a caption of "An error has occurred. Refer to the information below for further instructions."
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="e"></param>
        public static void show(IWin32Window parent, Exception e)
        {
            show(parent, e, resourceManager.getString("An error has occurred. Refer to the information below for further instructions."));
        }

        /// <summary>
        /// Displays an error form with a specific caption
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="e"></param>
        public static void show(IWin32Window parent, Exception e, string caption)
        {
            // Any failure while filling or showing the dialog, including a null exception, falls
            // through to the catch and ends the application.
            try
            {
                // set the caption text
                form.lblCaption.Text = caption;
                // set the exception type
                form.lblCodeText.Text = e.GetType().Name;
                // set the type's description (if it has one)
                form.lblDescText.Text = e.Message != null ? e.Message : resourceManager.getString("No description available.");

                // if the exception contains its resolution, display it
                if (e.Data["resolution"] != null)
                {
                    // The cast requires the "resolution" entry to be a string; any other type
                    // throws and triggers the re-install path.
                    form.lblResText.Text = (string)e.Data["resolution"];
                }
                else
                {
                    form.lblResText.Text = resourceManager.getString("No resolution available.");
                }

                // show the form dialog
                if (parent != null)
                {
                    // The dialog is modal, so the fatal check below runs only after the user
                    // closes it.
                    form.ShowDialog(parent);
                }
                else
                {
                    form.ShowDialog();
                }

                // if the exception contains a fatal flag, terminate the program
                if (e.Data["fatal"] != null && (bool)e.Data["fatal"])
                {
                    // The "fatal" entry must be a bool; a non-bool value makes the cast throw,
                    // which also exits through the catch.
                    Application.Exit();
                }
            }
            catch (Exception)
            {
                // this means the language strings or the icon files are not present; advise user to re-install program
                MessageBox.Show(resourceManager.getString("Please re-install the program"), resourceManager.getString("Fatal error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any exception inside the try exits the program here, whether or not it was
                // flagged fatal.
                Application.Exit();
            }
        }
    }
}
