using System.IO;

namespace SnapShooter.Tests
{
    /// <summary>
    /// Where the tests find the built program. The tests run in the test host's own AppDomain, so the
    /// test host is the entry assembly and the folder that Application.StartupPath names: the plugins
    /// keep plugins.xml in its plugins folder, as the program's plugins do beside the program.
    /// </summary>
    public static class TestHost
    {
        public static string TestDir
        {
            get { return Path.GetDirectoryName(typeof(TestHost).Assembly.Location); }
        }

        /// <summary>the program's folder, with the built plugins below it in plugins/</summary>
        public static string AppDir
        {
            get { return Path.GetDirectoryName(TestDir); }
        }
    }
}
