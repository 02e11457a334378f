using System.Collections.Generic;
using System.IO;
using External;
using SnapShooter_2007;
using Xunit;
using Settings = SnapShooter_2007.Properties.Settings;

namespace SnapShooter.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainFormLoadsItsPluginsAndAppliesTheSavedSettings()
        {
            // As Program.Main: the log folder exists, and the program's plugins folder (beside the
            // running executable) holds the quality plugin and Save.
            Directory.CreateDirectory(AppStrings.AppLogDir);
            if (Directory.Exists(AppStrings.AppPluginDir))
                Directory.Delete(AppStrings.AppPluginDir, true);
            foreach (string name in new[] { "QualityControl", "Save" })
            {
                Directory.CreateDirectory(AppStrings.AppPluginDir + "\\" + name);
                File.Copy(Path.Combine(TestHost.AppDir, "plugins", name + ".dll"), AppStrings.AppPluginDir + "\\" + name + "\\" + name + ".dll");
            }
            // MainForm_Load reloads the saved settings (Upgrade), so they are saved first.
            Settings.Default.Reset();
            Settings.Default.radioPNG_Checked = false;
            Settings.Default.radioJPG_Checked = true;
            Settings.Default.trackQuality_Value = 55;
            Settings.Default.radioCaptureNormal_Checked = false;
            Settings.Default.radioCaptureExplicit_Checked = true;
            Settings.Default.textName_Text = "test {#t}";
            Settings.Default.textFolder_Text = TestHost.TestDir;
            Settings.Default.Save();
            try
            {
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    List<string> names = PluginManager.getPlugins().ConvertAll(p => p.getName());
                    names.Sort();
                    Assert.Equal(new List<string> { "QualityControl", "Save" }, names);
                    CaptureProperties properties = SystemManager.getCaptureProperties();
                    Assert.Equal(Format.Jpg, properties.format);
                    Assert.Equal(55, properties.quality);
                    Assert.Equal(CaptureMode.Explicit, properties.captureMode);
                    Assert.Equal("test {#t}", properties.name);
                    Assert.Equal(TestHost.TestDir, properties.path);
                }
            }
            finally
            {
                SystemManager.deInitSystems();
                Settings.Default.Reset();
            }
        }
    }
}
