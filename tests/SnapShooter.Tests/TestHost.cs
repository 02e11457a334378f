using System;
using System.IO;
using System.Reflection;

namespace SnapShooter.Tests
{
    /// <summary>
    /// The test assembly stands as the entry assembly, as the program does when it runs: the plugins
    /// keep plugins.xml beside it, in bin/tests/plugins.
    /// </summary>
    public static class TestHost
    {
        private static readonly object gate = new object();

        public static void Main()
        {
        }

        public static string TestDir
        {
            get { return Path.GetDirectoryName(typeof(TestHost).Assembly.Location); }
        }

        /// <summary>the program's folder, with the built plugins below it in plugins/</summary>
        public static string AppDir
        {
            get { return Path.GetDirectoryName(TestDir); }
        }

        public static void Init()
        {
            lock (gate)
            {
                if (Assembly.GetEntryAssembly() == null)
                    AppDomain.CurrentDomain.ExecuteAssembly(typeof(TestHost).Assembly.Location);
            }
        }
    }
}
