using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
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
        [Fact]
        public void SavedSettingsReachTheCaptureProperties()
        {
            TestHost.installPlugins("QualityControl");
            Settings.Default.Reset();
            Settings.Default.textFolder_Text = TestHost.TestDir;
            TestHost.runMainForm(form =>
            {
                TestHost.field<RadioButton>(form, "radioJPG").Checked = true;
                TestHost.field<TrackBar>(form, "trackQuality").Value = 40;
                TestHost.field<TextBox>(form, "textName").Text = "saved {#t}";
                Assert.Equal("40", TestHost.field<Label>(form, "labelQualityValue").Text);
                TestHost.click(form, "linkSaveSettings_LinkClicked");
                CaptureProperties properties = SystemManager.getCaptureProperties();
                Assert.Equal(Format.Jpg, properties.format);
                Assert.Equal(40, properties.quality);
                Assert.Equal("saved {#t}", properties.name);
                Settings.Default.Reload();
                Assert.True(Settings.Default.radioJPG_Checked);
            });
        }

        [Fact]
        public async Task ABugReportWithTheLogCanBeSentAgain()
        {
            TcpListener listener;
            Task<string> sink = SendPluginsTests.serve(out listener, SendPluginsTests.smtp);
            TestHost.installPlugins("QualityControl");
            Settings.Default.Reset();
            TestHost.runMainForm(form =>
            {
                SmtpClient client = TestHost.field<SmtpClient>(form, "smtpClient");
                client.Host = "127.0.0.1";
                client.Port = SendPluginsTests.port(listener);
                TestHost.field<TextBox>(form, "textBugName").Text = "Wrong size";
                TestHost.field<TextBox>(form, "textBugSymptoms").Text = "The size of the image does not change";
                TestHost.field<CheckBox>(form, "checkReportBugSendInfo").Checked = true;
                LinkLabel send = TestHost.field<LinkLabel>(form, "linkReportBugSend");
                // the alert that tells how the sending went is closed as soon as it shows
                Timer closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) => Array.ForEach(Application.OpenForms.OfType<AlertBoxForm>().ToArray(), alert => alert.Close());
                closer.Start();
                for (int i = 0; i < 2; i++)
                {
                    TestHost.click(form, "linkReportBugSend_LinkClicked");
                    for (DateTime end = DateTime.Now.AddSeconds(10); send.Text != "Send!" && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                        Application.DoEvents();
                }
                closer.Dispose();
            });
            listener.Stop();
            string received = await sink;

            Assert.Equal(2, Regex.Matches(received, "filename=trace.log.temp").Count);
        }

        [Fact]
        public void TimeoutDialogRefusesTextThatIsNoNumber()
        {
            using (ChangeTimeoutForm dialog = new ChangeTimeoutForm(30))
            {
                TextBox box = (TextBox)typeof(ChangeTimeoutForm).GetField("textTimeout", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                MethodInfo ok = typeof(ChangeTimeoutForm).GetMethod("linkOK_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
                box.Text = "";
                ok.Invoke(dialog, new object[] { null, null });
                Assert.Equal(30, dialog.timeout);
                Assert.Equal(DialogResult.None, dialog.DialogResult);

                box.Text = "45";
                ok.Invoke(dialog, new object[] { null, null });
                Assert.Equal(45, dialog.timeout);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void CheckedPluginsRunInTheListsOrder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            TestHost.installPlugins("QualityControl", "Save", "Grayscale");
            Settings.Default.Reset();
            Settings.Default.textFolder_Text = folder;
            try
            {
                TestHost.runMainForm(form =>
                {
                    ListView list = TestHost.field<ListView>(form, "listPlugins");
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
                        TestHost.click(form, "picArrowUp_Click");
                    Color gray = capture();
                    Assert.Equal(new[] { 76, 76, 76 }, new int[] { gray.R, gray.G, gray.B });

                    while (grayscale.Index < list.Items.Count - 1)
                        TestHost.click(form, "picArrowDown_Click");
                    Assert.Equal(Color.Red.ToArgb(), capture().ToArgb());
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
