/*
 * Holds the program's folder paths, server-relative paths, mail settings and file names as static
 * read-only strings, so other code reads these locations from one place.
 */
using System.Windows.Forms;

namespace SnapShooter_2007
{
    public static class AppStrings
    {
        // Directories
        public static readonly string AppDir = Application.StartupPath;
        /// <summary>
        /// Each folder path is built once, when the class is first used, by appending a
        /// backslash-led suffix to Application.StartupPath; no Path.Combine is used, so each suffix
        /// must keep its leading backslash.
        /// </summary>
        public static readonly string AppDataDir = Application.StartupPath + @"\data";
        public static readonly string AppLogDir = Application.StartupPath + @"\data\logs";
        public static readonly string AppDllDir = Application.StartupPath + @"\data\dll";
        public static readonly string AppPluginDir = Application.StartupPath + @"\plugins";
        public static readonly string AppTempDir = Application.StartupPath + @"\data\temp";
        /// <summary>
        /// Sits two levels below the data folder, inside the temp folder.
        /// </summary>
        public static readonly string AppUpdateDir = Application.StartupPath + @"\data\temp\updates";
        /// <summary>
        /// Resolves to the same folder as AppDataDir.
        /// </summary>
        public static readonly string AppHelpDir = Application.StartupPath + @"\data";
        /// <summary>
        /// These server entries are relative paths with no scheme, host or leading slash.
        /// </summary>
        public static readonly string AppHelpOnlineURL = @"content/projects/snapshooter/webhelp/index.html";
        public static readonly string AppServerUpdateURL = @"content/projects/snapshooter/updates";
        public static readonly string AppServerExtensionsURL = @"content/projects/snapshooter/extensions";
        public static readonly string AppServerPluginsURL = @"content/projects/snapshooter/extensions/plugins";
        public static readonly string AppServerLanguagesURL = @"content/projects/snapshooter/extensions/languages";
        public static readonly string AppServerBugsURL = @"bugs.php?id=1";

        // Filenames
        public static readonly string AppDefaultServerURL = "http://www.capture-vendor.example";
        public static readonly string AppSMTPServer = "mail.capture-vendor.example";
        public static readonly string AppEmailFrom = "appuser@capture-vendor.example";
        /// <summary>
        /// These file names carry no folder part.
        /// </summary>
        public static readonly string AppLogFile = "trace.log";
        public static readonly string AppServerFile = "serverlist.xml";
        public static readonly string AppHelpFile = "SnapShooterHelp.chm";
    }
}
