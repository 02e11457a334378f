using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using External;
using KeyboardHookInterface;
using SSPlugin;
using Xunit;

namespace SnapShooter.Tests
{
    /// <summary>
    /// Captures through SystemManager as the program joins it: the hotkey's key-up goes to
    /// hook_KeyboardEvent, the queue is processed by the Save plugin from bin/plugins. Needs an X
    /// display (xvfb-run) and MONO_IOMAP=all for the code's backslash paths.
    /// </summary>
    public class CaptureTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private static ListDictionary counters;
        // Times the queue watcher reported an empty queue, i.e. a set of images went through the plugins
        private static int processed;

        /// <summary>
        /// Shows a window under the pointer, so the user32 stand-in answers with it as the
        /// foreground window, then sets the capture properties the way the program does.
        /// </summary>
        public CaptureTests()
        {
            form.Text = "Title of the window";
            form.Show();
            Rectangle client = form.RectangleToScreen(form.ClientRectangle);
            Cursor.Position = new Point(client.X + client.Width / 2, client.Y + client.Height / 2);
            for (DateTime end = DateTime.Now.AddMilliseconds(500); DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();

            processed = 0;
            Directory.CreateDirectory(dir);
            SystemManager.init(form, status => { }, (mode, text) => { if (text.StartsWith("(0 ")) processed++; }, c => counters, () => { }, new Version(1, 0));
            SystemManager.setCaptureProperty(CaptureProperty.Path, dir, null);
            SystemManager.setCaptureProperty(CaptureProperty.Format, Format.Png, null);
            SystemManager.setCaptureProperty(CaptureProperty.Name, "shot*", null);
            SystemManager.setCaptureProperty(CaptureProperty.Hotkey, Hotkey.F9, null);
            SystemManager.setCaptureProperty(CaptureProperty.Screen, 0, Screen.AllScreens);
            SystemManager.setCaptureProperty(CaptureProperty.Taskbar, true, null);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>Loads the plugins with only Save enabled.</summary>
        private static void loadSaveOnly()
        {
            PluginManager.loadPlugins(Path.Combine(TestHost.AppDir, "plugins"));
            foreach (SnapShooterPlugin plugin in PluginManager.getPlugins())
                plugin.setEnabled(plugin.GetType().Name == "Save");
        }

        /// <summary>Loads the plugins with only Save enabled, starts the systems and presses the hotkey.</summary>
        private static void start()
        {
            loadSaveOnly();
            Assert.True(SystemManager.initSystems());
            SystemManager.suspend(false);
            SystemManager.hook_KeyboardEvent(KeyEvent.WM_KEYUP, (VirtualKey)(int)Hotkey.F9);
        }

        private static void waitForProcessed(int count)
        {
            for (int i = 0; i < 100 && processed < count; i++)
                Thread.Sleep(50);
        }

        [Theory]
        [InlineData(CaptureMethod.Screen)]
        [InlineData(CaptureMethod.Window)]
        public void HotkeyCapturesOneImageFileOfTheCapturedSize(CaptureMethod method)
        {
            SystemManager.setCaptureProperty(CaptureProperty.Method, method, null);
            start();
            waitForProcessed(1);
            SystemManager.deInitSystems();
            string[] files = Directory.GetFiles(dir);

            Assert.Equal(new[] { Path.Combine(dir, "shot1.png") }, files);
            using (Image image = Image.FromFile(files[0]))
                // With no window manager the window has no frame: its rectangle is its client area
                Assert.Equal(method == CaptureMethod.Screen ? Screen.AllScreens[0].Bounds.Size : form.ClientSize, image.Size);
        }

        [Fact]
        public void AutomaticModeCapturesOnTheIntervalUntilTheHotkeyAgain()
        {
            SystemManager.setCaptureProperty(CaptureProperty.Method, CaptureMethod.Window, null);
            SystemManager.setCaptureProperty(CaptureProperty.Interval, TimeSpan.FromMilliseconds(200), null);
            SystemManager.setCaptureProperty(CaptureProperty.Mode, CaptureMode.Automatic, null);
            start();
            waitForProcessed(3);
            int captured = Directory.GetFiles(dir).Length;
            SystemManager.hook_KeyboardEvent(KeyEvent.WM_KEYUP, (VirtualKey)(int)Hotkey.F9);
            // Captures already queued are still saved
            Thread.Sleep(1000);
            int stopped = Directory.GetFiles(dir).Length;
            Thread.Sleep(1000);
            SystemManager.deInitSystems();

            Assert.True(captured >= 3);
            Assert.Equal(stopped, Directory.GetFiles(dir).Length);
        }

        [Fact]
        public void EachImageOfASetTakesTheNextPictureNumber()
        {
            File.WriteAllText(Path.Combine(dir, "old.png"), "");
            SystemManager.setCaptureProperty(CaptureProperty.Name, "{#p}", null);
            loadSaveOnly();
            SystemManager.process(new Bitmap[] { new Bitmap(4, 4), new Bitmap(4, 4) });

            string[] names = Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName);
            Array.Sort(names, StringComparer.Ordinal);
            Assert.Equal(new[] { "2.png", "3.png", "old.png" }, names);
        }

        [Fact]
        public void ParseNameFillsCountersDateWindowTitleAndFreeNumber()
        {
            counters = new ListDictionary();
            counters["#t"] = 7;
            SystemManager.resetCounters();
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            File.WriteAllText(Path.Combine(dir, "7 " + date + " Title of the window 1.png"), "");

            Assert.Equal("7 " + date + " Title of the window 2", SystemManager.parseName("{#t} {yyyy-MM-dd} {#n} *"));
        }
    }
}
