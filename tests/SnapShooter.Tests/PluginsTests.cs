using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using External;
using SSPlugin;
using Xunit;

namespace SnapShooter.Tests
{
    /// <summary>
    /// Runs the built plugins as the capture queue does: loaded by PluginManager from the plugins
    /// folder beside the program, mode Normal, no dialog.
    /// </summary>
    public class PluginsTests
    {
        static SnapShooterPlugin load(string name)
        {
            PluginManager.loadPlugins(Path.Combine(TestHost.AppDir, "plugins"));
            return PluginManager.getPlugins().Find(p => p.getName() == name);
        }

        static Bitmap filled(Color color)
        {
            Bitmap image = new Bitmap(300, 100);
            using (Graphics graph = Graphics.FromImage(image))
                graph.Clear(color);
            return image;
        }

        static Bitmap[] queue(SnapShooterPlugin plugin, Bitmap image, PluginData.Format format, Size size, string path)
        {
            return plugin.run(new PluginData(null, null, new Bitmap[] { image }, 50, "shot", path, PluginData.CaptureMethod.Screen, PluginData.CaptureMode.Normal, format, size, 0, 0, 0, 0, 0));
        }

        [Fact]
        public void SaveWritesEachImageUnderItsNameAtTheQualityAndNumbersATakenName()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            SnapShooterPlugin save = load("Save");
            for (int i = 0; i < 2; i++)
            {
                Bitmap image = filled(Color.Green);
                image.Tag = "shot";
                queue(save, image, PluginData.Format.Jpg, Size.Empty, dir);
            }
            string[] names = Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName);
            Array.Sort(names, StringComparer.Ordinal);
            Assert.Equal(new[] { "shot (1).jpg", "shot.jpg" }, names);
            using (Image stored = Image.FromFile(Path.Combine(dir, "shot (1).jpg")))
                Assert.Equal(new Size(300, 100), stored.Size);
            // quality 50 keeps the standard luminance table, whose first entry is 16, in the JPEG's DQT segment (FF DB)
            byte[] jpeg = File.ReadAllBytes(Path.Combine(dir, "shot.jpg"));
            int dqt = Enumerable.Range(0, jpeg.Length - 1).First(i => jpeg[i] == 0xFF && jpeg[i + 1] == 0xDB);
            Assert.Equal(16, jpeg[dqt + 5]);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void GrayscaleGivesEachPixelItsLuminance()
        {
            Bitmap[] result = queue(load("Grayscale"), filled(Color.Red), PluginData.Format.Png, Size.Empty, null);
            Color pixel = result[0].GetPixel(150, 50);
            Assert.Equal(new[] { 76, 76, 76 }, new int[] { pixel.R, pixel.G, pixel.B });
        }

        [Fact]
        public void WatermarkStampsTheSavedTextAtTheChosenCorner()
        {
            SnapShooterPlugin watermark = load("Watermark");
            watermark.exit(); // stores every setting, so init below reads them all back
            watermark.writeSetting("textOpacity", "255");
            watermark.writeSetting("shadow", "False");
            watermark.writeSetting("color", Color.Red.ToArgb().ToString());
            watermark.writeSetting("text", "Mark");
            watermark.writeSetting("textPosition", "BottomLeft");
            watermark.init();
            Bitmap result = queue(watermark, filled(Color.White), PluginData.Format.Png, Size.Empty, null)[0];
            Func<int, int, bool> red = (x0, y0) =>
            {
                for (int x = x0; x < x0 + 100; x++)
                    for (int y = y0; y < y0 + 40; y++)
                        if (result.GetPixel(x, y).G < 100) return true;
                return false;
            };
            Assert.True(red(0, 60));
            Assert.False(red(0, 0));
            Assert.False(red(200, 60));
        }

        [Fact]
        public void WatermarkSettingsBuiltWithAllValuesStampTheImageAtItsOpacity()
        {
            SnapShooterPlugin watermark = load("Watermark");
            Type type = watermark.GetType().Assembly.GetType("Watermark.WatermarkSettings");
            object settings = Activator.CreateInstance(type, "", 0, 255, false, filled(Color.Red), new Size(10, 10),
                new Font(FontFamily.GenericSerif, 16), Color.White, Color.Black, ContentAlignment.TopLeft, ContentAlignment.TopLeft);
            watermark.GetType().GetField("settings", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(watermark, settings);
            Bitmap result = queue(watermark, filled(Color.White), PluginData.Format.Png, Size.Empty, null)[0];
            Assert.Equal(Color.Red.ToArgb(), result.GetPixel(5, 5).ToArgb());
        }

        /// <summary>the grid's item for an edited property, as the property grid hands it to its PropertyValueChanged handler</summary>
        class Edited : GridItem
        {
            readonly string label;
            public Edited(string label) { this.label = label; }
            public override string Label { get { return label; } }
            public override GridItemCollection GridItems { get { return null; } }
            public override GridItemType GridItemType { get { return GridItemType.Property; } }
            public override GridItem Parent { get { return null; } }
            public override PropertyDescriptor PropertyDescriptor { get { return null; } }
            public override object Value { get { return null; } }
            public override bool Select() { return false; }
        }

        [Fact]
        public void WatermarkDialogKeepsTheImageSizeChosenInTheGrid()
        {
            Assembly plugin = load("Watermark").GetType().Assembly;
            object settings = Activator.CreateInstance(plugin.GetType("Watermark.WatermarkSettings"));
            settings.GetType().GetProperty("Image").SetValue(settings, filled(Color.Red));
            using (Form form = (Form)Activator.CreateInstance(plugin.GetType("Watermark.WatermarkForm"), settings, filled(Color.White)))
            {
                PropertyGrid grid = form.Controls.Find("propertyGrid", true).OfType<PropertyGrid>().First();
                settings.GetType().GetProperty("ImageSize").SetValue(settings, new Size(20, 10));
                form.GetType().GetMethod("pictureChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { grid, new PropertyValueChangedEventArgs(new Edited("ImageSize"), new Size(300, 100)) });
                Assert.Equal(new Size(20, 10), settings.GetType().GetProperty("ImageSize").GetValue(settings));
            }
        }

        [Fact]
        public void QualityControlResizesAndAZeroSideKeepsTheImagesSide()
        {
            Bitmap[] result = queue(load("QualityControl"), filled(Color.Blue), PluginData.Format.Jpg, new Size(50, 0), null);
            Assert.Equal(new Size(50, 100), result[0].Size);
        }
    }
}
