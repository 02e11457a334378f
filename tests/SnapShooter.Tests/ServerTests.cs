using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using External;
using ICSharpCode.SharpZipLib.Zip;
using SnapShooter_2007;
using Xunit;

namespace SnapShooter.Tests
{
    public class ServerTests
    {
        [Fact]
        public void UpdateListOffersTheFilesNewerThanTheInstalledOnes()
        {
            // bin/ holds External.dll, SSPlugin.dll and KeyboardHookInterface.dll at version 1.0.0.0
            string list = "<snapshooter>" +
                "<file name=\"External.dll\"><version>1.0.0</version><size>1</size></file>" +
                "<file name=\"SSPlugin.dll\"><version>1.0.1</version><size>2</size></file>" +
                "<file name=\"KeyboardHookInterface.dll\"><version>0.9</version><size>3</size></file>" +
                "<file name=\"SnapShooterHelp.chm\"><version>1.0</version><size>4</size></file>" +
                "</snapshooter>";
            List<UpdateFile> files = MainForm.readUpdateList(new MemoryStream(Encoding.UTF8.GetBytes(list)), TestHost.AppDir, "http://127.0.0.1:1");

            Assert.Equal(new List<string> { "SSPlugin.dll", "SnapShooterHelp.chm" }, files.ConvertAll(f => f.name));
            Assert.Equal("http://127.0.0.1:1/content/projects/snapshooter/updates/SSPlugin.dll", files[0].remotePath);
        }

        [Fact]
        public void AfterBothExtensionListsAPluginInstallsIntoItsOwnFolderAndTheUpdateCheckStillReachesTheServer()
        {
            TestHost.installPlugins("QualityControl");
            // the stand-in server: a static file server over the extensions' folder
            byte[] package;
            using (MemoryStream zip = new MemoryStream())
            {
                using (ZipOutputStream stream = new ZipOutputStream(zip))
                {
                    stream.PutNextEntry(new ZipEntry("Stamp.dll"));
                    stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                }
                package = zip.ToArray();
            }
            Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
            files["/" + AppStrings.AppServerPluginsURL + "/plugins.xml"] = Encoding.UTF8.GetBytes("<snapshooter><plugin name=\"Stamp\" guid=\"" + Guid.NewGuid() +
                "\"><version>1.0.0</version><author>Test</author><description>Stamps</description><package>Stamp.zip</package><size>3</size></plugin></snapshooter>");
            files["/" + AppStrings.AppServerPluginsURL + "/Stamp.zip"] = package;
            files["/" + AppStrings.AppServerLanguagesURL + "/languages.xml"] = Encoding.UTF8.GetBytes("<snapshooter><language name=\"German\"><author>Test</author><package>German.zip</package><size>3</size></language></snapshooter>");
            files["/" + AppStrings.AppServerUpdateURL + "/updates.xml"] = Encoding.UTF8.GetBytes("<snapshooter></snapshooter>");
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string uri = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(uri + "/");
            server.Start();
            new Thread(() =>
            {
                while (server.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = server.GetContext();
                        byte[] body = files[context.Request.Url.AbsolutePath];
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            File.WriteAllText(AppStrings.AppDataDir + "/" + AppStrings.AppServerFile, "<snapshooter><server name=\"Local\"><uri>" + uri + "</uri></server></snapshooter>");
            string installed = AppStrings.AppPluginDir + "/Stamp/Stamp.dll";
            try
            {
                TestHost.runMainForm(form =>
                {
                    TestHost.click(form, "linkRefreshLanguages_LinkClicked");
                    Control languages = TestHost.field<Control>(form, "panelLanguageListView");
                    waitFor(() => languages.Controls.Count == 1);
                    TestHost.click(form, "linkRefreshPlugins_LinkClicked");
                    Control list = TestHost.field<Control>(form, "panelPluginListView");
                    waitFor(() => list.Controls.Count == 1);
                    ExtensionListViewItem item = (ExtensionListViewItem)list.Controls[0];
                    Assert.False(item.isInstalled());
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
                    TestHost.click(form, "linkInstallPlugin_LinkClicked");
                    waitFor(() => item.isInstalled());
                    Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(installed));
                    TestHost.click(form, "linkCheckUpdates_LinkClicked");
                    Label status = TestHost.field<Label>(form, "labelUpdateStatus");
                    waitFor(() => status.Text == "Application is up to date!");
                });
            }
            finally
            {
                server.Close();
                File.Delete(AppStrings.AppDataDir + "/" + AppStrings.AppServerFile);
                if (Directory.Exists(AppStrings.AppPluginDir + "/Stamp"))
                    Directory.Delete(AppStrings.AppPluginDir + "/Stamp", true);
            }
        }

        /// <summary>pumps the form's messages (the web client's callbacks) until the condition holds</summary>
        private static void waitFor(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }
    }
}
