/*
 * Keeps one splash form in a static field and shows it in its own message loop. Other threads can
 * close it or change its progress text because those calls are marshalled onto the form's thread
 * with Invoke. show blocks its caller until the form closes.
 */
using System.Windows.Forms;

using SSPlugin;

namespace SnapShooter_2007
{
    /// <summary>
    /// Class for the splash screen.
    /// </summary>
    /// 
    public class SplashScreen
    {
        private delegate void CloseFunc();
        private delegate void SetProgressTextFunc(string text);

        private static SplashScreenForm form;

        /// <summary>
        /// Show the splash screen.
        /// </summary>
        /// 
        public static void show()
        {
            if (form == null)
            {
                form = new SplashScreenForm();
            }

            form.StartPosition = FormStartPosition.CenterScreen;
            // Application.Run starts a message loop on the calling thread and returns only after
            // the form closes.
            Application.Run(form);
        }

        /// <summary>
        /// Close the splash screen.
        /// </summary>
        /// 
        public static void close()
        {
            if (form != null)
            {
                // Invoke runs Close on the form's own thread and waits for it to finish.
                form.Invoke(new CloseFunc(form.Close));
            }

            // Clearing the field lets a later show create a fresh form.
            form = null;
        }

        public static void setProgressText(string text)
        {
            if (form != null)
            {
                // The text is passed as the delegate's single argument.
                form.Invoke(new SetProgressTextFunc(form.setProgressText), new object[] { text });
            }
        }

        public static SplashScreenForm getForm()
        {
            return form;
        }
    }
}
