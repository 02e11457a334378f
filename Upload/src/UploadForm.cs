/*
 * Lets the user keep a list of named upload presets and send one image to a server, either as an
 * HTTP multipart POST or as an FTP file upload. The constructor loads the chosen preset into the
 * controls. The select, save and remove handlers keep the presets list, the combo box items and
 * each preset's selected flag in step, matching names without regard to case. Upload builds a
 * temporary preset from whatever the controls hold and hands it to the static doHttpUpload or
 * doFtpUpload. Those two share the static Quality and Timeout settings, and both take the image's
 * file name and extension from image.Tag.ToString(), so the image must carry a Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Security.Permissions;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace Upload
{
    public partial class UploadForm : Form
    {
        /// <summary>
        /// Holds the caller's own list object when it is non-empty, so saves and removals are
        /// visible through Presets. A null or empty argument is replaced by a new list, and edits
        /// then go to that new list instead.
        /// </summary>
        private List<UploadPreset> presets;
        /// <summary>
        /// Upload reads this image. The cast in the constructor throws for any non-null Image that
        /// is not a Bitmap.
        /// </summary>
        private Bitmap image;
        /// <summary>
        /// Static, so one value is shared by every form and by both upload methods. It becomes the
        /// JPEG compression parameter.
        /// </summary>
        private static int quality;
        /// <summary>
        /// Static and in milliseconds. Zero or a negative value makes both upload methods fall back
        /// to 10000.
        /// </summary>
        private static int timeout;
        public UploadForm(List<UploadPreset> presets, Image image)
        {
            InitializeComponent();

            // Starts collapsed. buttonSettings_Click toggles between 133 and 517 by testing for
            // exactly 517, so any other height expands the form on the next click.
            this.Height = 133;

            if(presets == null || presets.Count == 0)
                this.presets = new List<UploadPreset>();
            else
                this.presets = presets;

            // Assigns and tests in one step. With no image the form can still edit presets, but
            // Upload is disabled.
            if((this.image = (Bitmap)image) == null)
                buttonUpload.Enabled = false;

            // Picks the first preset flagged as selected. If none is flagged it takes the first
            // preset, and if the list is empty a default-constructed preset.
            UploadPreset selected = null;
            foreach(UploadPreset preset in this.presets)
            {
                if(preset.selected)
                {
                    selected = preset;
                    break;
                }
            }
            if(selected == null)
            {
                try
                {
                    // On an empty list this indexer throws ArgumentOutOfRangeException, and the
                    // catch falls back to a new UploadPreset.
                    selected = this.presets[0];
                }
                catch(Exception)
                {
                    selected = new UploadPreset();
                }
            }
            if(selected.uri != null)
                textURI.Text = selected.uri.ToString();
            // Requires selected.credentials to be non-null.
            textUser.Text = selected.credentials.UserName;
            textPass.Text = selected.credentials.Password;
            // Ticks the box only when a password was stored. buttonSave_Click stores the password
            // only while this box is ticked.
            checkSavePass.Checked = textPass.Text.Length > 0;
            if(selected.type == UploadPreset.ServerType.Http)
            {
                radioHTTP.Checked = true;
                checkPassive.Enabled = false;
                checkSSL.Enabled = false;
            }
            else
            {
                // The radio is set before the two boxes on purpose. Checking it fires
                // radioFTP_CheckedChanged, which clears both boxes unless FTP is checked, so the
                // reverse order would lose the stored values.
                radioFTP.Checked = true;
                checkPassive.Checked = selected.passive;
                checkSSL.Checked = selected.ssl;
            }
            textPort.Text = selected.port.ToString();
            textVariables.Text = selected.variables;
            checkReplaceName.Checked = selected.replaceName;
            checkReplaceExtension.Checked = selected.replaceExtension;
            if(selected.regex != null)
                textRegex.Text = selected.regex.ToString();

            // Items are added in list order, so item positions match preset indexes. Setting
            // SelectedItem next raises SelectedIndexChanged, which reloads the fields and resets
            // every selected flag.
            foreach(UploadPreset preset in this.presets)
                listPresets.Items.Add(preset.name);
            listPresets.SelectedItem = selected.name;
        }
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            if(this.Height == 517)
            {
                this.Height = 133;
                buttonSettings.Text = "Settings >";
            }
            else
            {
                this.Height = 517;
                buttonSettings.Text = "Settings <";
            }
        }
        /// <summary>
        /// Checks the URI, port, preset name and regex in that order and stops at the first failure
        /// with a message box. It then builds a preset from the controls and either replaces the
        /// preset of the same name, ignoring case, or appends a new one.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            Uri uri;
            try
            {
                uri = new Uri(textURI.Text);
                if(radioHTTP.Checked)
                {
                    if(uri.Scheme != "http")
                        throw new Exception();
                }
                else
                {
                    if(uri.Scheme != "ftp")
                        throw new Exception();
                }
            }
            catch(Exception) 
            {
                MessageBox.Show("Invalid URI", "SnapShooter 2007", MessageBoxButtons.OK,
                    MessageBoxIcon.Error); 
                return;
            }
            try
            {
                // Only checks that the text parses as an Int32; the value is parsed again when the
                // preset is built below.
                Int32.Parse(textPort.Text);
            }
            catch(Exception)
            {
                MessageBox.Show("Invalid port number", "SnapShooter 2007", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            if(textPreset.Text.Trim() == "")
            {
                MessageBox.Show("Invalid preset name", "SnapShooter 2007", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            UploadPreset.ServerType type = radioHTTP.Checked ? UploadPreset.ServerType.Http : UploadPreset.ServerType.Ftp;
            // Blank or whitespace-only text leaves regex null, which means the response is not
            // searched.
            Regex regex = null;
            try
            {
                if(textRegex.Text.Trim().Length > 0)
                    regex = new Regex(textRegex.Text);
            }
            catch(Exception)
            {
                MessageBox.Show("Invalid regex", "SnapShooter 2007", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            // With the box unticked the preset keeps an empty password, and the next load leaves
            // the box unticked as well.
            NetworkCredential creds = new NetworkCredential(textUser.Text, "");
            if (checkSavePass.Checked)
                creds.Password = textPass.Text;
            UploadPreset preset = new UploadPreset(textPreset.Text, new Uri(textURI.Text),
                creds, type, checkPassive.Checked, checkSSL.Checked,
                Int32.Parse(textPort.Text), textVariables.Text, checkReplaceName.Checked, checkReplaceExtension.Checked, regex);

            // A same-name preset is replaced at its own index, so the combo box keeps its order
            // and gets no duplicate item.
            for(int i = 0; i < presets.Count; i++)
            {
                if(presets[i].name.ToLower() == preset.name.ToLower())
                {
                    presets[i] = preset;
                    listPresets.SelectedItem = preset.name;
                    // Called directly so the fields and selected flags refresh even when
                    // SelectedItem was already this name and no event fires.
                    listPresets_SelectedIndexChanged(null, null);
                    toolStripStatusLabel1.Text = "Preset saved";
                    return;
                }
            }
            presets.Add(preset);
            listPresets.Items.Add(preset.name);
            listPresets.SelectedItem = preset.name;
            listPresets_SelectedIndexChanged(null, null);
            toolStripStatusLabel1.Text = "Preset saved";
        }
        /// <summary>
        /// Clears the selected flag on every preset and sets it only on the case-insensitive name
        /// match, then copies that preset into the controls. Each step is guarded per preset. With
        /// nothing selected, SelectedItem is null and the comparison throws after the flag was
        /// cleared, so every flag ends false and the fields stay as they were.
        /// </summary>
        private void listPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            for(int i = 0; i < presets.Count; i++)
            {
                try
                {
                    presets[i].selected = false;
                    if(presets[i].name.ToLower() == listPresets.SelectedItem.ToString().ToLower())
                    {
                        presets[i].selected = true;
                        if(presets[i].uri != null)
                            textURI.Text = presets[i].uri.ToString();
                        else
                            textURI.Text = "";
                        textUser.Text = presets[i].credentials.UserName;
                        textPass.Text = presets[i].credentials.Password;
                        checkSavePass.Checked = textPass.Text.Length > 0;
                        if(presets[i].type == UploadPreset.ServerType.Http)
                        {
                            radioHTTP.Checked = true;
                            checkPassive.Enabled = false;
                            checkSSL.Enabled = false;
                        }
                        else
                        {
                            // The same ordering as in the constructor: the radio first, so its
                            // CheckedChanged handler does not wipe the box values that follow.
                            radioFTP.Checked = true;
                            checkPassive.Checked = presets[i].passive;
                            checkSSL.Checked = presets[i].ssl;
                        }
                        textPort.Text = presets[i].port.ToString();
                        textVariables.Text = presets[i].variables;
                        checkReplaceName.Checked = presets[i].replaceName;
                        checkReplaceExtension.Checked = presets[i].replaceExtension;
                        if(presets[i].regex != null)
                            textRegex.Text = presets[i].regex.ToString();
                        else
                            textRegex.Text = "";
                        // Copies the name back so that Save, pressed again, overwrites this
                        // preset.
                        textPreset.Text = presets[i].name;
                    }
                }
                catch(Exception) { }
            }
        }
        /// <summary>
        /// Deletes the first preset whose name matches the selection, ignoring case, and its combo
        /// item. It then selects item 0, which fires SelectedIndexChanged to load that preset. When
        /// the last preset goes, the fields keep their old values.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            for(int i = 0; i < presets.Count; i++)
            {
                try
                {
                    if(presets[i].name.ToLower() == listPresets.SelectedItem.ToString().ToLower())
                    {
                        presets.RemoveAt(i);
                        listPresets.Items.Remove(listPresets.SelectedItem);
                        if(listPresets.Items.Count > 0)
                            listPresets.SelectedIndex = 0;
                        toolStripStatusLabel1.Text = "Preset removed";
                        return;
                    }
                }
                catch(Exception) { }
            }
            // Reached only when no preset matched. It compares names with exact case, unlike the
            // loop above.
            foreach(UploadPreset preset in presets)
            {
                preset.selected = false;
                if(preset.name == listPresets.SelectedItem.ToString())
                    preset.selected = true;
            }
        }
        /// <summary>
        /// Uploads with the values now in the controls, not with the saved preset. The password
        /// comes from textPass whatever checkSavePass says, and the temporary "default" preset is
        /// never added to presets.
        /// </summary>
        private void buttonUpload_Click(object sender, EventArgs e)
        {
            UploadPreset preset = null;
            try
            {
                // Only checks that the text parses. The scheme is not checked here because both
                // upload methods rebuild the URI with their own scheme from its host and path.
                new Uri(textURI.Text);
            }
            catch(Exception)
            {
                MessageBox.Show("Invalid URI", "SnapShooter 2007", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                Int32.Parse(textPort.Text);
            }
            catch(Exception)
            {
                MessageBox.Show("Invalid port number", "SnapShooter 2007", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            UploadPreset.ServerType type = radioHTTP.Checked ? UploadPreset.ServerType.Http : UploadPreset.ServerType.Ftp;
            Regex regex = null;
            try
            {
                if(textRegex.Text.Trim().Length > 0)
                    regex = new Regex(textRegex.Text);
            }
            catch(Exception)
            {
                MessageBox.Show("Invalid regex", "SnapShooter 2007", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            preset = new UploadPreset("default", new Uri(textURI.Text), new
                NetworkCredential(textUser.Text, textPass.Text), type, checkPassive.Checked,
                checkSSL.Checked, Int32.Parse(textPort.Text), textVariables.Text, checkReplaceName.Checked, checkReplaceExtension.Checked, regex);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                toolStripStatusLabel1.Text = "Uploading..";
                // Disables all top-level controls during the call. The finally block re-enables
                // them and resets the cursor on both success and failure.
                foreach(Control control in Controls)
                {
                    control.Enabled = false;
                }

                if (preset.type == UploadPreset.ServerType.Http)
                    toolStripStatusLabel1.Text = doHttpUpload(preset, image);
                else
                    toolStripStatusLabel1.Text = doFtpUpload(preset, image);
            }
            catch (Exception ex)
            {
                // Any exception ends here, and its message becomes the status text. Clicking the
                // status strip opens it in a dialog.
                toolStripStatusLabel1.Text = "Failed: " + ex.Message + ")";
            }
            finally
            {
                foreach (Control control in Controls)
                {
                    control.Enabled = true;
                }
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Posts the image as a multipart form to preset.uri's host and path at preset.port. It
        /// returns a status line, or the regex match when one is found, and lets failures propagate.
        /// </summary>
        public static string doHttpUpload(UploadPreset preset, Image image)
        {
            if(preset == null || image == null)
                throw new ArgumentNullException();
            try
            {
                // Stops HttpWebRequest from sending an Expect: 100-continue header, so the body
                // goes out without waiting for an interim reply.
                ServicePointManager.Expect100Continue = false;
                UriBuilder uriBuilder = new UriBuilder("http", preset.uri.Host, preset.port, preset.uri.AbsolutePath);

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uriBuilder.Uri);
                // JPEG is the fallback, so an extension not listed below, such as ".jpeg" or
                // ".tiff", is encoded as JPEG.
                System.Drawing.Imaging.ImageFormat imageformat = System.Drawing.Imaging.ImageFormat.Jpeg;
                switch (System.IO.Path.GetExtension(image.Tag.ToString()).ToLower())
                {
                    case ".jpg":
                        imageformat = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case ".bmp":
                        imageformat = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                    case ".gif":
                        imageformat = System.Drawing.Imaging.ImageFormat.Gif;
                        break;
                    case ".png":
                        imageformat = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    case ".tif":
                        imageformat = System.Drawing.Imaging.ImageFormat.Tiff;
                        break;

                }
                // Built from the current tick count in hex, so each request gets its own boundary.
                string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
                request.Timeout = (UploadForm.Timeout > 0) ? UploadForm.Timeout : 10000;
                request.Method = "POST";
                request.Accept = "text/plain";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.KeepAlive = false;
                request.Credentials = preset.credentials;
                // The single part's Content-Disposition parameters come entirely from
                // preset.variables. For example, name="file"; filename="¤.~" with both replace
                // flags on and Tag "C:\shots\pic.png" becomes name="file"; filename="pic.png".
                string formdata = "";
                formdata += "--";
                formdata += boundary;
                formdata += "\r\n";
                formdata += "Content-Disposition: form-data; ";
                string postVariables = preset.variables;
                string regexString = "";
                if(preset.regex != null)
                    regexString = preset.regex.ToString();

                string filename = Path.GetFileNameWithoutExtension(image.Tag.ToString());
                string extension = Path.GetExtension(image.Tag.ToString());
                // Drops the leading dot, so ".png" becomes "png". This requires Tag to end in an
                // extension: with none, GetExtension returns "" and Remove throws.
                extension = extension.Remove(0, 1);
                if (postVariables.Trim().Length > 0)
                {
                    if (preset.replaceName)
                        postVariables = postVariables.Replace("¤", filename);
                    if (preset.replaceExtension)
                        postVariables = postVariables.Replace("~", extension);
                }
                // The regex text gets the same substitutions, so a pattern can refer to the
                // uploaded file's name or extension.
                if (regexString.Length > 0)
                {
                    if (preset.replaceName)
                        regexString = regexString.Replace("¤", filename);
                    if (preset.replaceExtension)
                        regexString = regexString.Replace("~", extension);
                }
                if(postVariables.Trim().Length > 0)
                    formdata += postVariables;
                formdata += "\r\n";
                // ImageFormat.ToString for these formats gives names such as "Jpeg" or "Png",
                // which become image/jpeg or image/png.
                formdata += "Content-Type: image/" + imageformat.ToString().ToLower();
                formdata += "\r\n";
                formdata += "\r\n";
                
                // UTF-8, because the variables and the substituted file name may hold non-ASCII
                // characters such as ¤.
                byte[] forminfo = System.Text.Encoding.UTF8.GetBytes(formdata);
                // Bytes sent after the image data: the closing delimiter that ends the body.
                byte[] boundaryinfo = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

                // The image is encoded into memory first, so its byte length is known before
                // ContentLength is set.
                MemoryStream ms = new MemoryStream();
                System.Drawing.Imaging.EncoderParameters pars;
                // The quality setting applies only to JPEG; the other codecs get no encoder
                // parameters.
                if(imageformat == System.Drawing.Imaging.ImageFormat.Jpeg)
                    pars = SSPlugin.ImageCompression.getJpegCompressionParameter(UploadForm.Quality);
                else
                    pars = null;
                image.Save(ms, SSPlugin.ImageCompression.getImageCodec(imageformat), pars);
                ms.Position = 0;
                if(pars != null)
                    pars.Dispose();
                // Must equal the exact bytes written below, and must be set before
                // GetRequestStream. For example, a 150-byte header, a 40,000-byte image and a
                // 33-byte trailer give 40,183. The trailer is always the boundary length plus 8.
                request.ContentLength = forminfo.Length + ms.Length + boundaryinfo.Length;
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(forminfo, 0, forminfo.Length);
                // Copies in chunks of at most 4096 bytes; a 10,000-byte image goes as 4096, 4096
                // and 1808. The buffer never exceeds the image size.
                byte[] data = new byte[Math.Min(4096, (int)ms.Length)];
                int count = 0;
                while((count = ms.Read(data, 0, data.Length)) != 0)
                    requestStream.Write(data, 0, count);
                ms.Close();
                requestStream.Write(boundaryinfo, 0, boundaryinfo.Length);
                requestStream.Close();
                // A non-success HTTP status makes GetResponse throw a WebException, which reaches
                // the caller.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader responseStream = new StreamReader(response.GetResponseStream());
                string result = "Result: " + response.StatusDescription;
                if(regexString.Trim().Length > 0)
                {
                    // Builds the regex from the substituted text, not from preset.regex itself.
                    // The whole response body is read only when a pattern is present.
                    Regex regex = new Regex(regexString);
                    string responseString = responseStream.ReadToEnd();
                    Match match = regex.Match(responseString);
                    // Stored on the preset that was passed in. From buttonUpload_Click that is the
                    // temporary preset, not one in the list.
                    preset.match = match;
                    if(match.Success)
                    {
                        result = "Result: " + match.ToString();
                        try
                        {
                            // Appends one "Tag = match" line to uploadresult.txt under the plugins
                            // folder of the startup path. Write errors are swallowed, so they
                            // never change the returned result.
                            StreamWriter sw = new StreamWriter(Application.StartupPath + "\\plugins\\uploadresult.txt", true);
                            sw.WriteLine(image.Tag.ToString() + " = " + match.ToString());
                            sw.Close();
                        }
                        catch (Exception) { }
                    }
                }
                responseStream.Close();
                response.Close();
                return result;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Uploads the encoded image to preset.uri's host and path over FTP at preset.port. It
        /// returns the server's status line and lets failures propagate to the caller.
        /// </summary>
        public static string doFtpUpload(UploadPreset preset, Image image)
        {
            if(preset == null || image == null)
                throw new ArgumentNullException();
            try
            {
                UriBuilder uriBuilder = new UriBuilder("ftp", preset.uri.Host, preset.port, preset.uri.AbsolutePath);
                string fileExt = Path.GetExtension(image.Tag.ToString().ToLower());
                // A URI path without an extension names a folder, and the whole Tag string is
                // appended as the remote file name; one with an extension names the file itself.
                if(!Path.HasExtension(preset.uri.AbsolutePath))
                    uriBuilder.Path += "/" + image.Tag.ToString();
                else
                    fileExt = Path.GetExtension(uriBuilder.Path).ToLower();

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uriBuilder.Uri);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.KeepAlive = false;
                request.Timeout = (UploadForm.Timeout > 0) ? UploadForm.Timeout : 10000;
                request.Credentials = preset.credentials;
                // SSL and passive mode come straight from the preset. For HTTP-type presets the
                // form forces both off.
                request.EnableSsl = preset.ssl;
                request.UsePassive = preset.passive;

                System.Drawing.Imaging.ImageFormat imageformat = System.Drawing.Imaging.ImageFormat.Jpeg;
                switch (fileExt)
                {
                    case ".jpg":
                        imageformat = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case ".bmp":
                        imageformat = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                    case ".gif":
                        imageformat = System.Drawing.Imaging.ImageFormat.Gif;
                        break;
                    case ".png":
                        imageformat = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    case ".tif":
                        imageformat = System.Drawing.Imaging.ImageFormat.Tiff;
                        break;

                }

                MemoryStream ms = new MemoryStream();
                System.Drawing.Imaging.EncoderParameters pars = imageformat ==
                    System.Drawing.Imaging.ImageFormat.Jpeg ? SSPlugin.ImageCompression.getJpegCompressionParameter(UploadForm.Quality) : null;
                image.Save(ms, SSPlugin.ImageCompression.getImageCodec(imageformat), pars);
                ms.Position = 0;
                if(pars != null)
                    pars.Dispose();
                byte[] data = new byte[Math.Min(4096, (int)ms.Length)];
                int count = 0;
                Stream requestStream = request.GetRequestStream();
                while((count = ms.Read(data, 0, data.Length)) != 0)
                    requestStream.Write(data, 0, count);
                // The request stream is closed before GetResponse, because closing it is what
                // completes the upload.
                requestStream.Close();
                ms.Close();

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                string result = "Result: " + response.StatusDescription;
                response.Close();

                return result;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fires when the FTP radio is checked or unchecked. With HTTP chosen, both boxes are
        /// cleared and disabled. Choosing FTP enables them and keeps their current ticks.
        /// </summary>
        private void radioFTP_CheckedChanged(object sender, EventArgs e)
        {
            checkPassive.Checked = radioFTP.Checked && checkPassive.Checked;
            checkSSL.Checked = radioFTP.Checked && checkSSL.Checked;
            checkPassive.Enabled = radioFTP.Checked;
            checkSSL.Enabled = radioFTP.Checked;
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Opens a modal ShowItemForm showing the current status text.
            ShowItemForm f = new ShowItemForm(toolStripStatusLabel1.Text);
            f.ShowDialog();
        }
        /// <summary>
        /// Returns the live list, with all saves, removals and selected flags made in this form.
        /// </summary>
        public List<UploadPreset> Presets
        {
            get { return presets; }
        }
        /// <summary>
        /// Applied only when the image is encoded as JPEG.
        /// </summary>
        public static int Quality
        {
            get { return quality; }
            set { quality = value; }
        }
        /// <summary>
        /// In milliseconds. A value of zero or less makes both upload methods use 10000.
        /// </summary>
        public static int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }
    }
}
