/*
 * Plugin that uploads captured bitmaps to HTTP or FTP servers described by a list of presets. The
 * constructor creates an empty list, and init fills it from stored settings. setup and
 * explicit-mode runs let UploadForm edit the list and hand back a replacement, and exit writes it
 * back out. In the other modes run shows no form and uploads every image to each selected preset.
 * The images come back unchanged apart from their Tag.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using SSPlugin;

namespace Upload {
	[Guid("8e37b096-33ea-4b8b-a082-25b63ff0fb38")]
	public class Upload : SnapShooterPlugin {

		/// <summary>
		/// Shared by all entry points; setup and explicit runs replace the whole list with the
		/// form's list rather than editing it in place.
		/// </summary>
		List<UploadPreset> presets = null;

		public Upload() : base("Default", "",
			"Uploads the image to an HTTP or FTP server", typeof(Upload)) {
			this.presets = new List<UploadPreset>();
		}

		public override void exit() {

			this.removeSetting();
			// Tells init how many presetN entries to read back.
			this.writeSetting("numPresets", this.presets.Count.ToString());

			if (this.presets.Count > 0) {
					
				ListDictionary d = new ListDictionary();
					
				for (int i = 0; i < this.presets.Count; i++) {

					// The one dictionary is reused for every preset, so clearing it keeps optional
					// keys such as user, pass or regex from carrying over from the previous
					// preset.
					d.Clear();
						
					d["name"] = this.presets[i].name;
					d["selected"] = this.presets[i].selected.ToString();
					d["uri"] = this.presets[i].uri.ToString();
					// An empty user name or password is left out, and init then leaves that
					// credential at its default.
					if (this.presets[i].credentials.UserName.Length > 0) {
						d["user"] = this.presets[i].credentials.UserName;
					}
					if (this.presets[i].credentials.Password.Length > 0) {
						// The key is the plugin's GUID string, and init must decrypt with that
						// same key.
						d["pass"] = Encryption.Encrypt(this.presets[i].credentials.Password,
							this.getGuid().ToString());
					}
					d["type"] = this.presets[i].type.ToString();
					d["passive"] = this.presets[i].passive.ToString();
					d["ssl"] = this.presets[i].ssl.ToString();
					d["port"] = this.presets[i].port.ToString();
					d["variables"] = this.presets[i].variables;
					d["replaceName"] = this.presets[i].replaceName.ToString();
					d["replaceExtension"] = this.presets[i].replaceExtension.ToString();
					if (this.presets[i].regex != null) {
						d["regex"] = this.presets[i].regex.ToString();
					}
						
					// Entries are named preset0, preset1 and so on, matching the loop in init.
					this.writeSetting("preset"+i.ToString(), d);
				}
			}
		}

		public override void init() {

            ListDictionary d = new ListDictionary();

            int numPresets = 0;
            try {
                // A missing or non-numeric count ends loading with the list still empty.
                numPresets = int.Parse(this.readSetting("numPresets"));
            } catch (Exception) {
                return;
            }
            
            for (int i = 0; i < numPresets; i++) {

                try {
                    
                    d.Clear();

                    this.readSetting("preset" + i.ToString(), d);
                    
                    UploadPreset preset = new UploadPreset();

                    // A required key that is absent gives a null entry, so ToString throws; that,
                    // or any parse failure, drops just this preset through the empty catch, and
                    // loading goes on with the next index.
                    preset.name = d["name"].ToString();
                    preset.selected = bool.Parse(d["selected"].ToString());
                    preset.uri = new Uri(d["uri"].ToString());
                    // Optional keys are absent when exit found them empty or null.
                    if (d["user"] != null) {
                        preset.credentials.UserName = d["user"].ToString();
                    }
                    if (d["pass"] != null) {
                        preset.credentials.Password = Encryption.Decrypt(d["pass"].ToString(),
                            this.getGuid().ToString());
                    }
                    // The type is stored as the enum member name, such as Ftp.
                    preset.type = (UploadPreset.ServerType) Enum.Parse(typeof(UploadPreset.ServerType),
                        d["type"].ToString());
                    preset.passive = bool.Parse(d["passive"].ToString());
                    preset.ssl = bool.Parse(d["ssl"].ToString());
                    preset.port = int.Parse(d["port"].ToString());
                    preset.variables = d["variables"].ToString();
                    preset.replaceName = bool.Parse(d["replaceName"].ToString());
                    preset.replaceExtension = bool.Parse(d["replaceExtension"].ToString());
                    if (d["regex"] != null) {
                        preset.regex = new Regex(d["regex"].ToString());
                    }

                    this.presets.Add(preset);

                } catch (Exception) {
                }
            }
        }

		public override Bitmap[] run(PluginData data) {

			// With no images there is nothing to upload or show, so the call fails before any form
			// or upload.
			if ((data.images == null) || (data.images.Length == 0)) {
				throw new ArgumentException();
			}

			try {

				// Static settings read by the upload routines, set before either mode uploads
				// anything.
				UploadForm.Quality = data.quality;
				UploadForm.Timeout = this.getTimeout();

				if (data.mode == PluginData.CaptureMode.Explicit) {

					// Only the first image is offered to the form, and its Tag becomes the file
					// name: a name of shot and a format of Png give shot.png.
					data.images[0].Tag = data.name + "." +
						data.format.ToString().ToLower();

					UploadForm f = new UploadForm(this.presets, data.images[0]);
							
					f.ShowDialog();

					// The form's preset list replaces ours, so edits made in the dialog are kept
					// for exit to save.
					this.presets = f.Presets;
					f.Dispose();
						
					return data.images;

				} else {

					// In the other modes every image gets the extension appended to its existing
					// Tag, and every image is uploaded.
					foreach (Bitmap image in data.images) {
						// A Tag of shot with a format of Png becomes shot.png; a null Tag gives
						// just .png.
						image.Tag = image.Tag + "." + data.format.ToString().ToLower();
					}

					// Presets are handled in list order, each selected one receiving every image
					// before the next preset; an upload that throws leaves run at once, so later
					// uploads are skipped.
					foreach (UploadPreset p in this.presets) {
						
						if (p.selected == false) {
							continue;
						}

						// Any type other than Http goes to the FTP path, and Ftp is the enum's
						// only other member.
						if (p.type == UploadPreset.ServerType.Http) {

							for (int j = 0; j < data.images.Length; j++) {
								UploadForm.doHttpUpload(p, data.images[j]);
							}

						} else {

							for (int j = 0; j < data.images.Length; j++) {
								UploadForm.doFtpUpload(p, data.images[j]);
							}
						}
					}

					// The same array is returned; only the Tags were changed.
					return data.images;
				}

			} catch (Exception e) {
				throw e;
			}
		}

		public override void setup() {

			// No image is passed, so the form is opened only to edit presets.
			UploadForm f = new UploadForm(this.presets, null);

			f.ShowDialog();

			this.presets = f.Presets;
			f.Dispose();
        }
	}
}
