using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using SSPlugin;

namespace Email
{
    public partial class EmailForm : Form
    {
        private List<EmailPreset> presets;
        private Image image;
        private static int quality;
        private static int timeout;
        public EmailForm(List<EmailPreset> presets, Image image)
        {
            InitializeComponent();

            this.Height = 133;

            // The list is kept by reference, so edits here change the caller's list, which
            // Presets hands back.
            this.presets = presets == null ? new List<EmailPreset>() : presets;

            // Null disables Send (setup opens the form without an image).
            if((this.image = image) == null)
                buttonSend.Enabled = false;

            EmailPreset selected = this.presets.Find(delegate(EmailPreset p) { return p.selected; });
            if(selected == null && this.presets.Count > 0)
                selected = this.presets[0];

            foreach(EmailPreset preset in this.presets)
                listPresets.Items.Add(preset.name);
            // Assigning fires listPresets_SelectedIndexChanged, which marks the preset selected
            // and fills the fields from it.
            if(selected != null)
                listPresets.SelectedItem = selected.name;
        }
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            // 517 is the expanded height showing the settings groups, and 133 shows only presets
            // and the two buttons.
            bool expand = this.Height != 517;
            this.Height = expand ? 517 : 133;
            buttonSettings.Text = expand ? "Settings <" : "Settings >";
        }
        /// <summary>
        /// Builds a preset from the fields, or shows what is wrong and returns null.
        /// </summary>
        private EmailPreset readPreset(string name, bool savePass)
        {
            try
            {
                // Int32.Parse and MailAddress throw on a malformed port or address.
                return new EmailPreset(name, textHost.Text.Trim(), Int32.Parse(textPort.Text),
                    checkSSL.Checked, new NetworkCredential(textUser.Text, savePass ? textPass.Text : ""),
                    new MailAddress(textFromAddress.Text, textFromName.Text), new MailAddress(textTo.Text, ""),
                    textSubject.Text, textMessage.Text, checkReplaceName.Checked, checkReplaceExtension.Checked);
            }
            catch(Exception)
            {
                MessageBox.Show("Invalid port number or address", "SnapShooter 2007", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return null;
            }
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if(textPreset.Text.Trim() == "")
            {
                MessageBox.Show("Invalid preset name", "SnapShooter 2007", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            // Without the tick, the preset keeps the user name with an empty password.
            EmailPreset preset = readPreset(textPreset.Text, checkSavePass.Checked);
            if(preset == null)
                return;
            // Names match regardless of case, and a match replaces the preset in place.
            int i = presets.FindIndex(delegate(EmailPreset p) { return p.name.ToLower() == preset.name.ToLower(); });
            if(i >= 0)
            {
                presets[i] = preset;
                listPresets.Items[i] = preset.name;
            }
            else
            {
                presets.Add(preset);
                listPresets.Items.Add(preset.name);
            }
            listPresets.SelectedItem = preset.name;
            // Called directly so the saved preset gets the selected flag even when the selection
            // did not change.
            listPresets_SelectedIndexChanged(null, null);
            toolStripStatusLabel1.Text = "Preset saved";
        }
        private void listPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            for(int i = 0; i < presets.Count; i++)
            {
                presets[i].selected = i == listPresets.SelectedIndex;
                if(!presets[i].selected)
                    continue;
                textHost.Text = presets[i].host;
                textPort.Text = presets[i].port.ToString();
                checkSSL.Checked = presets[i].ssl;
                textUser.Text = presets[i].credentials.UserName;
                textPass.Text = presets[i].credentials.Password;
                checkSavePass.Checked = textPass.Text.Length > 0;
                textFromAddress.Text = presets[i].addressFrom.Address;
                textFromName.Text = presets[i].addressFrom.DisplayName;
                textTo.Text = presets[i].addressTo.Address;
                textSubject.Text = presets[i].subject;
                textMessage.Text = presets[i].message;
                checkReplaceName.Checked = presets[i].replaceName;
                checkReplaceExtension.Checked = presets[i].replaceExtension;
                textPreset.Text = presets[i].name;
            }
        }
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            int i = listPresets.SelectedIndex;
            if(i < 0)
                return;
            // Selecting index 0 fires SelectedIndexChanged, which reloads the fields.
            presets.RemoveAt(i);
            listPresets.Items.RemoveAt(i);
            if(listPresets.Items.Count > 0)
                listPresets.SelectedIndex = 0;
            toolStripStatusLabel1.Text = "Preset removed";
        }
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // A throwaway preset built from the fields, with the typed password even when it is
            // not saved. It is never added to the list.
            EmailPreset preset = readPreset("default", true);
            if(preset == null)
                return;
            // The mail is sent synchronously on the UI thread.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                sendEmail(preset, image);
                toolStripStatusLabel1.Text = "Sent to " + preset.addressTo.Address;
            }
            catch(Exception ex)
            {
                toolStripStatusLabel1.Text = "Failed: " + ex.Message;
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Mails the image as an attachment named by its Tag (e.g. "shot.png") and encoded in the
        /// format of the Tag's extension (JPEG when unknown). In the subject and message, ¤ becomes
        /// the image name and ~ its extension when the preset says so. Failures propagate.
        /// </summary>
        public static void sendEmail(EmailPreset preset, Image image)
        {
            if(preset == null || image == null)
                throw new ArgumentNullException();
            string name = image.Tag.ToString();
            string subject = preset.subject;
            string message = preset.message;
            if(preset.replaceName)
            {
                subject = subject.Replace("¤", Path.GetFileNameWithoutExtension(name));
                message = message.Replace("¤", Path.GetFileNameWithoutExtension(name));
            }
            if(preset.replaceExtension)
            {
                subject = subject.Replace("~", Path.GetExtension(name).TrimStart('.'));
                message = message.Replace("~", Path.GetExtension(name).TrimStart('.'));
            }
            ImageFormat format = ImageCompression.getImageFormat(Path.GetExtension(name)) ?? ImageFormat.Jpeg;
            // Only JPEG takes the shared Quality setting. Other formats use codec defaults.
            EncoderParameters pars = format.Equals(ImageFormat.Jpeg) ? ImageCompression.getJpegCompressionParameter(Quality) : null;
            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageCompression.getImageCodec(format), pars);
            ms.Position = 0;
            MailMessage mail = new MailMessage(preset.addressFrom, preset.addressTo);
            mail.Subject = subject;
            mail.Body = message;
            mail.Attachments.Add(new Attachment(ms, name, "image/" + format.ToString().ToLower()));
            SmtpClient client = new SmtpClient(preset.host, preset.port);
            client.EnableSsl = preset.ssl;
            // Timeout is in milliseconds. Zero or negative means the 10-second default.
            client.Timeout = Timeout > 0 ? Timeout : 10000;
            // Without a user name the mail goes unauthenticated.
            if(preset.credentials.UserName.Length > 0)
                client.Credentials = preset.credentials;
            try
            {
                client.Send(mail);
            }
            finally
            {
                mail.Dispose();
            }
        }
        public List<EmailPreset> Presets
        {
            get { return presets; }
        }
        /// <summary>
        /// Static, so it is shared by every form and by sendEmail.
        /// </summary>
        public static int Quality
        {
            get { return quality; }
            set { quality = value; }
        }
        public static int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }
    }
}
