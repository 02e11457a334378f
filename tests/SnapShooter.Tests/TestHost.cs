using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using External;
using SnapShooter_2007;
using Settings = SnapShooter_2007.Properties.Settings;

namespace SnapShooter.Tests
{
    /// <summary>
    /// Where the tests find the built program, and MainForm started as Program starts it. The tests
    /// run in the test host's own AppDomain, so the test host is the entry assembly and the folder
    /// that Application.StartupPath names: the plugins keep plugins.xml in its plugins folder, as the
    /// program's plugins do beside the program.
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

        /// <summary>As Program.Main: the log folder, and the program's plugins folder holding the given plugins</summary>
        public static void installPlugins(params string[] names)
        {
            Directory.CreateDirectory(AppStrings.AppLogDir);
            if (Directory.Exists(AppStrings.AppPluginDir))
                Directory.Delete(AppStrings.AppPluginDir, true);
            foreach (string name in names)
            {
                Directory.CreateDirectory(AppStrings.AppPluginDir + "\\" + name);
                File.Copy(Path.Combine(AppDir, "plugins", name + ".dll"), AppStrings.AppPluginDir + "\\" + name + "\\" + name + ".dll");
            }
        }

        /// <summary>
        /// The form's thread takes the web clients' callbacks, as under Application.Run. Mono's
        /// WindowsFormsSynchronizationContext sends them to the thread that first made one, which
        /// is another test's thread when xunit moves on to a new one.
        /// </summary>
        class FormContext : SynchronizationContext
        {
            readonly Control form;

            public FormContext(Control form)
            {
                this.form = form;
            }

            public override void Post(SendOrPostCallback callback, object state)
            {
                form.BeginInvoke(callback, state);
            }
        }

        /// <summary>
        /// Runs the test on MainForm as Program shows it. MainForm_Load reads the saved settings, so
        /// they are saved first; afterwards the systems are shut down and the settings reset.
        /// </summary>
        public static void runMainForm(Action<MainForm> test)
        {
            Settings.Default.Save();
            SynchronizationContext context = SynchronizationContext.Current;
            try
            {
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                    test(form);
                }
            }
            finally
            {
                SystemManager.deInitSystems();
                Settings.Default.Reset();
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>a control or other private field of MainForm</summary>
        public static T field<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>calls a handler of MainForm as its control does</summary>
        public static void click(MainForm form, string handler)
        {
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
        }
    }
}
