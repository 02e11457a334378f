/*
 * Implements an email plugin for the snapshot host. It keeps a list of EmailPreset objects, loads
 * them from the host's settings in init, saves them back in exit, and uses them in run and setup.
 * Settings are stored as a count under numPresets plus one dictionary per preset, keyed preset0,
 * preset1 and so on, with the password encrypted. run either opens EmailForm for a single explicit
 * capture or sends every image through the first selected preset. setup opens the same form
 * without an image, and both form paths replace the preset list with the one the form returns.
 */
using System;
using System.Net.Mail;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SSPlugin;

namespace Email
{
    [Guid("19ba3486-fa30-45d0-aad5-fc2b34ea3180")]
    public class Email : SnapShooterPlugin
    {
        
        /// <summary>
        /// Preset list shared by every entry point: init fills it, run and setup may replace it
        /// with the form's list, and exit saves it.
        /// </summary>
        private List<EmailPreset> presets;

        public Email() : base("Default", "", "Emails the image to given address", typeof(Email))
        {
            presets = new List<EmailPreset>();
        }

        /// <summary>
        /// Writes numPresets first, then one presetN dictionary per preset, using the same key
        /// names init reads back, so a renamed key here must also change in init.
        /// </summary>
        public override void exit()
        {
            removeSetting();

            // write settings
            writeSetting("numPresets", presets.Count.ToString());

            if (presets.Count > 0)
            {
                ListDictionary settings = new ListDictionary();
                for (int i = 0; i < presets.Count; i++)
                {
                    // One dictionary is reused for every preset, so it is cleared to keep user or
                    // pass from an earlier preset out of a later one.
                    settings.Clear();
                    settings["name"] = presets[i].name;
                    settings["selected"] = presets[i].selected.ToString();
                    settings["host"] = presets[i].host;
                    settings["port"] = presets[i].port.ToString();
                    settings["ssl"] = presets[i].ssl.ToString();
                    // An empty user name or password is not written, and init only sets these
                    // fields when the key exists, so they reload with the NetworkCredential
                    // defaults.
                    if (presets[i].credentials.UserName.Length > 0)
                    {
                        settings["user"] = presets[i].credentials.UserName;
                        
                    }
                    if (presets[i].credentials.Password.Length > 0)
                    {
                        // The key is the text of getGuid(), and init decrypts with the same value,
                        // so the two calls must stay in step.
                        settings["pass"] = Encryption.Encrypt(presets[i].credentials.Password, getGuid().ToString());
                    }
                    settings["addressFromAddress"] = presets[i].addressFrom.Address;
                    settings["addressFromName"] = presets[i].addressFrom.DisplayName;
                    settings["addressTo"] = presets[i].addressTo.Address;
                    settings["subject"] = presets[i].subject;
                    settings["message"] = presets[i].message;
                    settings["replaceName"] = presets[i].replaceName;
                    settings["replaceExtension"] = presets[i].replaceExtension;
                    writeSetting("preset" + i, settings);
                }
            }
        }

        /// <summary>
        /// A missing or unparsable numPresets ends loading with an empty list. Each preset is read
        /// in its own try block, so a preset with a missing key or bad value is skipped while the
        /// rest still load, and the next exit renumbers the ones that remain.
        /// </summary>
        public override void init()
        {
            ListDictionary settings = new ListDictionary();
            int numPresets = 0;

            try
            {
                numPresets = Int32.Parse(readSetting("numPresets"));
            }
            catch (Exception)
            {
                return;
            }

            for (int i = 0; i < numPresets; i++)
            {
                try
                {
                    settings.Clear();
                    readSetting("preset" + i, settings);

                    EmailPreset data = new EmailPreset();

                    data.name = settings["name"].ToString();
                    data.selected = Boolean.Parse(settings["selected"].ToString());
                    data.host = settings["host"].ToString();
                    data.port = Int32.Parse(settings["port"].ToString());
                    data.ssl = Boolean.Parse(settings["ssl"].ToString());
                    if (settings["user"] != null)
                    {
                        data.credentials.UserName = settings["user"].ToString();
                    }
                    if (settings["pass"] != null)
                    {
                        data.credentials.Password = Encryption.Decrypt(settings["pass"].ToString(), getGuid().ToString());
                    }
                    data.addressFrom = new MailAddress(settings["addressFromAddress"].ToString(), settings["addressFromName"].ToString());
                    // Only the recipient address is stored, so its display name is always empty
                    // after a reload.
                    data.addressTo = new MailAddress(settings["addressTo"].ToString(), "");
                    data.subject = settings["subject"].ToString();
                    data.message = settings["message"].ToString();
                    data.replaceName = Boolean.Parse(settings["replaceName"].ToString());
                    data.replaceExtension = Boolean.Parse(settings["replaceExtension"].ToString());

                    presets.Add(data);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Throws ArgumentException when there are no images; otherwise returns the same array it
        /// was given, with the tags changed.
        /// </summary>
        public override Bitmap[] run(PluginData data)
        {
            if (data.images == null || data.images.Length == 0)
            {
                throw new ArgumentException();
            }
            try
            {
                // These static values are set before either branch, so both the form and sendEmail
                // use this capture's quality and timeout.
                EmailForm.Quality = data.quality;
                EmailForm.Timeout = getTimeout();

                // if single image capture, send to email form
                if (data.mode == PluginData.CaptureMode.Explicit)
                {
                    // Explicit mode uses only the first image. Its tag becomes the capture name
                    // plus the lowercased format, so the name shot with a format that prints as
                    // Png gives shot.png.
                    data.images[0].Tag = data.name + "." + data.format.ToString().ToLower();
                    EmailForm form = new EmailForm(presets, data.images[0]);
                    form.ShowDialog();
                    presets = form.Presets;
                }
                else
                {
                    // apply extension to image names: every image's tag gets it
                    foreach (Bitmap image in data.images)
                        image.Tag += "." + data.format.ToString().ToLower();

                    // Only the first selected preset sends, because break stops the loop after it;
                    // if no preset is selected, no email is sent.
                    foreach (EmailPreset preset in presets)
                    {
                        if (preset.selected)
                        {
                            // send
                            for (int i = 0; i < data.images.Length; i++)
                            {
                                EmailForm.sendEmail(preset, data.images[i]);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return data.images;
        }

        /// <summary>
        /// Edits presets with no image attached; the list the form returns replaces the current one
        /// and is saved at exit.
        /// </summary>
        public override void setup()
        {
            EmailForm form = new EmailForm(presets, null);
            form.ShowDialog();
            presets = form.Presets;
        }
    }
}
