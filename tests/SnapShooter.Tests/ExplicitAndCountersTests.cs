using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using External;
using KeyboardHookInterface;
using SnapShooter_2007;
using Xunit;
using Settings = SnapShooter_2007.Properties.Settings;

namespace SnapShooter.Tests
{
    public class ExplicitAndCountersTests
    {
        public ExplicitAndCountersTests()
        {
            TestHost.installPlugins("QualityControl");
            Settings.Default.Reset();
            Settings.Default.textFolder_Text = TestHost.TestDir;
        }

        [Fact]
        public void HotkeyInExplicitModeShowsTheCaptureWithItsOwnSizeAndTheSettingsNameAndFormat()
        {
            Settings.Default.textWidth_Text = "200";
            Settings.Default.textHeight_Text = "100";
            Settings.Default.radioPNG_Checked = false;
            Settings.Default.radioGIF_Checked = true;
            Settings.Default.radioCaptureNormal_Checked = false;
            Settings.Default.radioCaptureExplicit_Checked = true;
            Settings.Default.textName_Text = "explicit {#t}";
            TestHost.runMainForm(form =>
            {
                SystemManager.hook_KeyboardEvent(KeyEvent.WM_KEYUP, (VirtualKey)(int)Hotkey.PrintScreen);
                ImagePreviewer preview = TestHost.field<ImagePreviewer>(form, "picPreview");
                ImageDataObject shown = (ImageDataObject)TestHost.field<PropertyGrid>(form, "propParameters").SelectedObject;
                Assert.Equal(1, preview.getNumImages());
                Assert.Same(shown.image, preview.Image);
                Assert.Equal("explicit {#t}", shown.name);
                Assert.Equal(Format.Gif, shown.format);
                Assert.Equal(shown.image.Size, shown.Size);
                Assert.Equal("1/1", TestHost.field<Label>(form, "labelExplicitNumber").Text);
                Assert.Equal("explicit 1", SystemManager.parseName(shown.name));
            });
        }

        private static void runFromMenu(MainForm form, SSPlugin.SnapShooterPlugin plugin)
        {
            PluginManager.getPlugins().Insert(0, plugin);
            PluginToolStripMenuItem item = new PluginToolStripMenuItem(plugin.getName(), plugin.getGuid());
            TestHost.field<ContextMenuStrip>(form, "menuPlugins").Items.Add(item);
            typeof(MainForm).GetMethod("menuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { item, null });
        }

        [Fact]
        public void APluginOrResizeThatGivesNoImageBackOrUndoAfterAPluginLeavesThePreviewImage()
        {
            Settings.Default.radioCaptureNormal_Checked = false;
            Settings.Default.radioCaptureExplicit_Checked = true;
            TestHost.runMainForm(form =>
            {
                SystemManager.hook_KeyboardEvent(KeyEvent.WM_KEYUP, (VirtualKey)(int)Hotkey.PrintScreen);
                PropertyGrid grid = TestHost.field<PropertyGrid>(form, "propParameters");
                ImageDataObject shown = (ImageDataObject)grid.SelectedObject;
                Size size = shown.image.Size;

                runFromMenu(form, new NullPlugin());
                Assert.Equal(size, shown.image.Size);

                PluginManager.getPlugins().Insert(0, new NullQualityPlugin());
                shown.size = new Size(10, 10);
                typeof(MainForm).GetMethod("propParameters_PropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { grid, null });
                Assert.Equal(size, shown.image.Size);
                Assert.Null(shown.edited);

                runFromMenu(form, new EchoPlugin());
                TestHost.click(form, "picPreviewUndo_Click");
                Assert.Equal(size, shown.image.Size);
            });
        }

        [Fact]
        public void CountersAdvancePerProcessedImageAndStartAgainInANewMonth()
        {
            Settings.Default.dateLastTime = DateTime.Now.AddMonths(-1);
            Settings.Default.numImagesTotal = 10;
            Settings.Default.numImagesToday = Settings.Default.numImagesThisWeek = Settings.Default.numImagesThisMonth = 5;
            TestHost.runMainForm(form =>
            {
                SystemManager.process(new Bitmap[] { new Bitmap(4, 4), new Bitmap(4, 4) });
                ListDictionary counters = SystemManager.getCounters();
                Assert.Equal(new object[] { 12, 2, 2, 2 }, new object[] { counters["#t"], counters["#d"], counters["#w"], counters["#m"] });
                Assert.Equal(12, Settings.Default.numImagesTotal);
                SystemManager.resetCounters();
                Assert.Equal(0, SystemManager.getCounters()["#t"]);
            });
        }

        /// <summary>
        /// The user32 stand-in sends no WM_DRAWCLIPBOARD under X, so the test hands it to WndProc
        /// as Windows would.
        /// </summary>
        [Fact]
        public void ClipboardChangeInAutomaticModeQueuesTheImageForProcessing()
        {
            Settings.Default.radioCaptureNormal_Checked = false;
            Settings.Default.radioCaptureAutomatic_Checked = true;
            TestHost.runMainForm(form =>
            {
                Clipboard.SetImage(new Bitmap(4, 4));
                typeof(MainForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { Message.Create(form.Handle, 0x308, IntPtr.Zero, IntPtr.Zero) });
                for (DateTime end = DateTime.Now.AddSeconds(5); Settings.Default.numImagesTotal == 0 && DateTime.Now < end; Thread.Sleep(20)) ;
                Assert.Equal(1, Settings.Default.numImagesTotal);
            });
        }
    }
}
