using System.Collections.Generic;
using System.Windows.Forms;
using External;
using Xunit;
using Settings = SnapShooter_2007.Properties.Settings;

namespace SnapShooter.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainFormLoadsItsPluginsAndAppliesTheSavedSettings()
        {
            TestHost.installPlugins("QualityControl", "Save");
            Settings.Default.Reset();
            Settings.Default.radioPNG_Checked = false;
            Settings.Default.radioJPG_Checked = true;
            Settings.Default.trackQuality_Value = 55;
            Settings.Default.radioCaptureNormal_Checked = false;
            Settings.Default.radioCaptureExplicit_Checked = true;
            Settings.Default.textName_Text = "test {#t}";
            Settings.Default.textFolder_Text = TestHost.TestDir;
            Settings.Default.checkToolTips_Checked = false;
            TestHost.runMainForm(form =>
            {
                Assert.False(TestHost.field<ToolTip>(form, "tipDesc").Active);
                List<string> names = PluginManager.getPlugins().ConvertAll(p => p.getName());
                names.Sort();
                Assert.Equal(new List<string> { "QualityControl", "Save" }, names);
                CaptureProperties properties = SystemManager.getCaptureProperties();
                Assert.Equal(Format.Jpg, properties.format);
                Assert.Equal(55, properties.quality);
                Assert.Equal(CaptureMode.Explicit, properties.captureMode);
                Assert.Equal("test {#t}", properties.name);
                Assert.Equal(TestHost.TestDir, properties.path);
            });
        }
    }
}
