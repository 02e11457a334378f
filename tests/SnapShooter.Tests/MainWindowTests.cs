using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using External;
using SnapShooter_2007;
using Xunit;
using Settings = SnapShooter_2007.Properties.Settings;

namespace SnapShooter.Tests
{
    /// <summary>
    /// The main window's settings and plugins pages, through MainForm as Program creates it.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>As Program.Main: the log folder, and the program's plugins folder holding the given plugins</summary>
        static MainForm start(string folder, params string[] plugins)
        {
            Directory.CreateDirectory(AppStrings.AppLogDir);
            if (Directory.Exists(AppStrings.AppPluginDir))
                Directory.Delete(AppStrings.AppPluginDir, true);
            foreach (string name in plugins)
            {
                Directory.CreateDirectory(AppStrings.AppPluginDir + "\\" + name);
                File.Copy(Path.Combine(TestHost.AppDir, "plugins", name + ".dll"), AppStrings.AppPluginDir + "\\" + name + "\\" + name + ".dll");
            }
            // the program writes its default server list where none is
            File.Delete(AppStrings.AppDataDir + "/" + AppStrings.AppServerFile);
            Settings.Default.Reset();
            Settings.Default.textFolder_Text = folder;
            Settings.Default.Save();
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        static T control<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static void click(MainForm form, string handler)
        {
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
        }

        [Fact]
        public void SavedSettingsReachTheCaptureProperties()
        {
            try
            {
                using (MainForm form = start(TestHost.TestDir, "QualityControl"))
                {
                    control<RadioButton>(form, "radioJPG").Checked = true;
                    control<TrackBar>(form, "trackQuality").Value = 40;
                    control<TextBox>(form, "textName").Text = "saved {#t}";
                    Assert.Equal("40", control<Label>(form, "labelQualityValue").Text);
                    click(form, "linkSaveSettings_LinkClicked");
                    CaptureProperties properties = SystemManager.getCaptureProperties();
                    Assert.Equal(Format.Jpg, properties.format);
                    Assert.Equal(40, properties.quality);
                    Assert.Equal("saved {#t}", properties.name);
                    Settings.Default.Reload();
                    Assert.True(Settings.Default.radioJPG_Checked);
                }
            }
            finally
            {
                SystemManager.deInitSystems();
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void CheckedPluginsRunInTheListsOrder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                using (MainForm form = start(folder, "QualityControl", "Save", "Grayscale"))
                {
                    ListView list = control<ListView>(form, "listPlugins");
                    ListViewItem save = list.Items.Find(PluginManager.getPlugins().Find(p => p.getName() == "Save").getGuid().ToString(), false)[0];
                    ListViewItem grayscale = list.Items.Find(PluginManager.getPlugins().Find(p => p.getName() == "Grayscale").getGuid().ToString(), false)[0];
                    // capture a red image; the saved file's colour tells whether Grayscale ran before Save
                    Func<Color> capture = () =>
                    {
                        Bitmap image = new Bitmap(20, 20);
                        using (Graphics graph = Graphics.FromImage(image))
                            graph.Clear(Color.Red);
                        SystemManager.process(new Bitmap[] { image });
                        string[] files = Directory.GetFiles(folder);
                        if (files.Length == 0)
                            return Color.Empty;
                        using (Bitmap saved = new Bitmap(files[0]))
                        {
                            Color pixel = saved.GetPixel(10, 10);
                            File.Delete(files[0]);
                            return pixel;
                        }
                    };
                    save.Checked = false;
                    grayscale.Checked = true;
                    Assert.Equal(Color.Empty, capture());

                    save.Checked = true;
                    grayscale.Selected = true;
                    while (grayscale.Index > 0)
                        click(form, "picArrowUp_Click");
                    Color gray = capture();
                    Assert.Equal(new[] { 76, 76, 76 }, new int[] { gray.R, gray.G, gray.B });

                    while (grayscale.Index < list.Items.Count - 1)
                        click(form, "picArrowDown_Click");
                    Assert.Equal(Color.Red.ToArgb(), capture().ToArgb());
                }
            }
            finally
            {
                SystemManager.deInitSystems();
                Settings.Default.Reset();
                Directory.Delete(folder, true);
            }
        }
    }
}
