using System;
using System.Windows.Forms;
using System.IO;


namespace SnapShooter_2007
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
			// Create plugin and log directory if not exists
			try
			{
				// One try covers all three steps, so a failure here skips creating the log
				// directory and the temp cleanup.
				if (!Directory.Exists(AppStrings.AppPluginDir))
				{
					Directory.CreateDirectory(AppStrings.AppPluginDir);
				}

				if (!Directory.Exists(AppStrings.AppLogDir))
				{
					Directory.CreateDirectory(AppStrings.AppLogDir);
				}

				// remove temp files
				if (Directory.Exists(AppStrings.AppTempDir))
				{
					Directory.Delete(AppStrings.AppTempDir, true);
                }
            }
            catch (Exception) { }

            Application.EnableVisualStyles();
            Application.Run(new MainForm());

            // remove temp files: log
			try
			{
				// Runs only after the main form closes; File.Delete does not throw when the file
				// is absent.
				File.Delete(AppStrings.AppLogDir + "\\" + AppStrings.AppLogFile + ".temp");
			}
			catch (Exception) { }
        }
    }
}
