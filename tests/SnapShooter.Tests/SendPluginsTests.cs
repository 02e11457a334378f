using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using InTheHand.Net;
using SSPlugin;
using Xunit;

namespace SnapShooter.Tests
{
    /// <summary>Email, Upload and Beam: settings kept in plugins.xml, and queue-mode sends to local stand-ins.
    /// </summary>
    public class SendPluginsTests
    {
        static readonly Encoding latin1 = Encoding.GetEncoding(28591);

        public SendPluginsTests()
        {
        }

        /// <summary>puts a list into the plugin's private field, as its dialog would</summary>
        static void give(SnapShooterPlugin plugin, string field, object list)
        {
            plugin.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(plugin, list);
        }

        /// <summary>exit() on the plugin, then init() on a fresh one: the list the fresh one read back</summary>
        static List<T> reload<T>(SnapShooterPlugin plugin, string field, List<T> list)
        {
            give(plugin, field, list);
            plugin.exit();
            SnapShooterPlugin fresh = (SnapShooterPlugin)Activator.CreateInstance(plugin.GetType());
            fresh.init();
            return (List<T>)fresh.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fresh);
        }

        /// <summary>runs the plugin as the capture queue does (mode Normal) on the two images of a two-screen capture, tagged "shot" and "shot 2"</summary>
        static void runQueued(SnapShooterPlugin plugin, string field, object list)
        {
            give(plugin, field, list);
            Bitmap[] images = { new Bitmap(4, 4), new Bitmap(4, 4) };
            images[0].Tag = "shot";
            images[1].Tag = "shot 2";
            plugin.run(new PluginData(null, null, images, 80, "shot", null, PluginData.CaptureMethod.Screen,
                PluginData.CaptureMode.Normal, PluginData.Format.Png, images[0].Size, 0, 0, 0, 0, 0));
        }

        /// <summary>
        /// a stand-in server on 127.0.0.1 that holds one conversation after another until the
        /// listener is stopped, and returns what it received
        /// </summary>
        internal static Task<string> serve(out TcpListener listener, Func<StreamReader, StreamWriter, string> talk)
        {
            TcpListener server = listener = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            return Task.Run(() =>
            {
                string received = "";
                try
                {
                    while (true)
                        using (TcpClient client = server.AcceptTcpClient())
                        {
                            Stream s = client.GetStream();
                            received += talk(new StreamReader(s, latin1), new StreamWriter(s, latin1) { AutoFlush = true, NewLine = "\r\n" });
                        }
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return received;
                }
            });
        }

        internal static int port(TcpListener listener)
        {
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>a mail sink's side of one SMTP conversation: the mails' DATA, lines joined by \n</summary>
        internal static string smtp(StreamReader r, StreamWriter w)
        {
            string line, mail = "";
            w.WriteLine("220 sink");
            while ((line = r.ReadLine()) != null && line != "QUIT")
            {
                if (line == "DATA")
                {
                    w.WriteLine("354 go on");
                    while ((line = r.ReadLine()) != ".")
                        mail += line + "\n";
                }
                w.WriteLine("250 ok");
            }
            return mail;
        }

        static Email.EmailPreset mailPreset(int port)
        {
            Email.EmailPreset preset = new Email.EmailPreset("local", "127.0.0.1", port, false, new NetworkCredential("me", "s3cret"),
                new MailAddress("me@localhost", "Me"), new MailAddress("you@localhost"), "Capture ¤", "see ~", true, true);
            preset.selected = true;
            return preset;
        }

        static Upload.UploadPreset uploadPreset(string uri, Upload.UploadPreset.ServerType type, int port)
        {
            Upload.UploadPreset preset = new Upload.UploadPreset("local", new Uri(uri), new NetworkCredential("me", "s3cret"),
                type, true, false, port, "name=\"file\"; filename=\"¤.~\"", true, true, null);
            preset.selected = true;
            return preset;
        }

        [Fact]
        public void EmailPresetsSurviveExitAndInitWithThePasswordDecrypted()
        {
            Email.EmailPreset back = reload(new Email.Email(), "presets", new List<Email.EmailPreset> { mailPreset(2525) })[0];
            Assert.Equal(new object[] { "local", true, "127.0.0.1", 2525, "me", "s3cret", "me@localhost", "Me", "you@localhost", "Capture ¤" },
                new object[] { back.name, back.selected, back.host, back.port, back.credentials.UserName, back.credentials.Password,
                    back.addressFrom.Address, back.addressFrom.DisplayName, back.addressTo.Address, back.subject });
        }

        [Fact]
        public void UploadPresetsSurviveExitAndInitWithThePasswordDecrypted()
        {
            Upload.UploadPreset back = reload(new Upload.Upload(), "presets",
                new List<Upload.UploadPreset> { uploadPreset("ftp://127.0.0.1/in", Upload.UploadPreset.ServerType.Ftp, 2121) })[0];
            Assert.Equal(new object[] { "local", true, "ftp://127.0.0.1/in", "me", "s3cret", Upload.UploadPreset.ServerType.Ftp, true, 2121 },
                new object[] { back.name, back.selected, back.uri.ToString(), back.credentials.UserName, back.credentials.Password, back.type, back.passive, back.port });
        }

        [Fact]
        public void BeamDevicesSurviveExitAndInit()
        {
            Beam.BeamDevice device = new Beam.BeamDevice(new BluetoothAddress(0x00112233AABB));
            device.selected = true;
            Beam.BeamDevice back = reload(new Beam.Beam(), "devices", new List<Beam.BeamDevice> { device, new Beam.BeamDevice(new BluetoothAddress(5)) })[0];
            Assert.Equal(0x00112233AABB, back.info.DeviceAddress.ToInt64());
            Assert.True(back.selected);
        }

        [Fact]
        public async Task EmailMailsEachImageAsAttachmentToTheSelectedPreset()
        {
            TcpListener listener;
            Task<string> sink = serve(out listener, smtp);
            Email.EmailPreset preset = mailPreset(port(listener));
            preset.credentials = new NetworkCredential();
            runQueued(new Email.Email(), "presets", new List<Email.EmailPreset> { preset });
            listener.Stop();
            string received = await sink;
            Assert.Contains("Subject: Capture shot", received);
            Assert.Matches("(?i)content-type: image/png; name=\"?shot.png", received);
            Assert.Matches("(?i)content-type: image/png; name=\"?shot 2.png", received);
            Assert.Contains("iVBORw0KGgo", received); // the base64 of the PNG signature
        }

        [Fact]
        public async Task UploadPostsEachImageAsMultipartFormToThePresetsPort()
        {
            TcpListener listener;
            Task<string> server = serve(out listener, (r, w) =>
            {
                string line, head = "";
                while ((line = r.ReadLine()) != "")
                    head += line + "\n";
                char[] body = new char[int.Parse(Regex.Match(head, @"Content-Length: (\d+)", RegexOptions.IgnoreCase).Groups[1].Value)];
                for (int n = 0; n < body.Length; )
                    n += r.Read(body, n, body.Length - n);
                w.Write("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                return head + new string(body);
            });
            runQueued(new Upload.Upload(), "presets",
                new List<Upload.UploadPreset> { uploadPreset("http://127.0.0.1/up", Upload.UploadPreset.ServerType.Http, port(listener)) });
            listener.Stop();
            string received = await server;
            Assert.StartsWith("POST /up ", received);
            Assert.Contains("Content-Disposition: form-data; name=\"file\"; filename=\"shot.png\"\r\nContent-Type: image/png\r\n\r\n\x89PNG", received);
            Assert.Contains("Content-Disposition: form-data; name=\"file\"; filename=\"shot 2.png\"\r\nContent-Type: image/png\r\n\r\n\x89PNG", received);
            // each of the two bodies ends with the closing delimiter of its own boundary
            Assert.Equal(2, Regex.Matches(received, @"boundary=(\S+)\n(?:.|\n)*?\r\n--\1--\r\n").Count);
        }

        [Theory]
        [InlineData("ftp://127.0.0.1/in", "^STOR /?in/shot.png\n\x89PNG(.|\n)*STOR /?in/shot 2.png\n\x89PNG")]
        [InlineData("ftp://127.0.0.1/in/pic.bmp", "^STOR /?in/pic.bmp\nBM")]
        public async Task UploadStoresEachImageOverFtpInTheFolderOrAsTheFileTheUriNames(string uri, string stored)
        {
            TcpListener listener;
            Task<string> server = serve(out listener, (r, w) =>
            {
                string line, stored = "";
                TcpListener data = null;
                w.WriteLine("220 ftp");
                while ((line = r.ReadLine()) != null && line != "QUIT")
                {
                    string command = line.Split(' ')[0];
                    if (command == "PASV")
                    {
                        data = new TcpListener(IPAddress.Loopback, 0);
                        data.Start();
                        int p = ((IPEndPoint)data.LocalEndpoint).Port;
                        w.WriteLine("227 Entering Passive Mode (127,0,0,1," + p / 256 + "," + p % 256 + ")");
                    }
                    else if (command == "STOR")
                    {
                        w.WriteLine("150 ok");
                        using (TcpClient client = data.AcceptTcpClient())
                            stored += line + "\n" + new StreamReader(client.GetStream(), latin1).ReadToEnd();
                        w.WriteLine("226 stored");
                    }
                    else
                        w.WriteLine(command == "USER" ? "331 password" : command == "PASS" ? "230 in" : command == "PWD" ? "257 \"/\"" : "250 ok");
                }
                w.WriteLine("221 bye");
                return stored;
            });
            runQueued(new Upload.Upload(), "presets",
                new List<Upload.UploadPreset> { uploadPreset(uri, Upload.UploadPreset.ServerType.Ftp, port(listener)) });
            listener.Stop();
            Assert.Matches(stored, await server);
        }

        [Fact]
        public void SettingsWrittenOverAPluginsXmlThatFailsToLoadLeaveItsContent()
        {
            string file = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "plugins", "plugins.xml");
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            string broken = "<snapshooter><plugin name=\"Other\" guid=\"" + Guid.NewGuid() + "\"><_enabled>True</_enabled></plugin>";
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, broken);
                new Upload.Upload().writeSetting("numPresets", "1");
                new Upload.Upload().writeSetting("preset0", new ListDictionary { { "name", "local" } });
                Assert.Equal(broken, File.ReadAllText(file));
            }
            finally
            {
                if (kept != null)
                    File.WriteAllText(file, kept);
                else
                    File.Delete(file);
            }
        }

        [Fact]
        public void BeamWritesEachImageIntoTheSelectedDevicesFolder()
        {
            string devices = Path.Combine(Path.GetTempPath(), "beam-test-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(devices, "00112233AABB"));
            Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", devices);
            Beam.BeamDevice device = new Beam.BeamDevice(new BluetoothAddress(0x00112233AABB));
            device.selected = true;
            runQueued(new Beam.Beam(), "devices", new List<Beam.BeamDevice> { device, new Beam.BeamDevice(new BluetoothAddress(5)) });
            foreach (string name in new[] { "shot.png", "shot 2.png" })
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(Path.Combine(devices, "00112233AABB", name)).Take(4));
            Directory.Delete(devices, true);
        }
    }
}
