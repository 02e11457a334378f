/*
 * Lets the user pick Bluetooth devices and a timeout, saves those choices in the plugin settings,
 * and sends captured images to the selected devices. init rebuilds the device list from settings
 * and exit writes it back, so both rely on the same "numDevices", "timeout" and "device" + index
 * keys. setup and explicit-mode run pass the current list and timeout to a BeamForm and then adopt
 * what it returns. Other modes send every image to every selected device without showing a form.
 */
using InTheHand.Net;
using InTheHand.Net.Sockets;
using SSPlugin;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Beam {
    [Guid("d54043b3-8193-4f0f-84d3-27cac7458919")]
    public class Beam : SnapShooterPlugin {
        /// <summary>
        /// Shared by init, exit, setup and run; after each dialog it is replaced by the form's
        /// list.
        /// </summary>
        private List<BeamDevice> devices;
        private int timeout;

        public Beam()
            : base("Default", "",
            "Transfers image to a Bluetooth device", typeof(Beam)) {
            devices = new List<BeamDevice>();
            // Default timeout, used until init reads a stored value and again if reading the
            // settings throws.
            timeout = 10;
        }

        public override void exit() {
            this.removeSetting();
            this.writeSetting("timeout", timeout + "");
            this.writeSetting("numDevices", devices.Count + "");
            if (devices.Count > 0) {
                // One dictionary is reused for every device; both keys are overwritten on each
                // pass before it is written under "device0", "device1" and so on.
                ListDictionary beamDevices = new ListDictionary();
                for (int i = 0; i < devices.Count; ++i) {
                    try {
                        beamDevices["selected"] = devices[i].selected + "";
                        // The address is stored as its Int64 value in decimal text, which init
                        // parses back with long.Parse. If writing one device throws, that device
                        // is skipped, but numDevices still counts it.
                        beamDevices["deviceAddress"] = "" +
                        devices[i].info.DeviceAddress.ToInt64().ToString();
                        this.writeSetting("device" + i, beamDevices);
                    } catch (Exception) {
                    }
                }
            }
        }

        public override void init() {
            ListDictionary beamDevices = new ListDictionary();
            int numDevices = 0;
            try {
                // If numDevices fails to parse, numDevices stays 0 and no devices load; the timeout also
                // falls back to 10.
                numDevices = int.Parse(this.readSetting("numDevices"));
                timeout = int.Parse(this.readSetting("timeout"));
            } catch (Exception) {
                timeout = 10;
            }
            for (int i = 0; i < numDevices; ++i) {
                try {
                    // A device entry that fails to read or parse is skipped, so the loaded list
                    // can be shorter than numDevices.
                    this.readSetting("device" + i, beamDevices);
                    BeamDevice dev = new BeamDevice(new BluetoothAddress(
                    long.Parse(beamDevices["deviceAddress"].ToString())));
                    dev.selected =
                    bool.Parse(beamDevices["selected"].ToString());
                    devices.Add(dev);
                } catch (Exception) {
                }
            }
        }

        public override Bitmap[] run(PluginData data) {
            if (data.images == null || data.images.Length == 0) {
                throw new ArgumentException();
            }
            try {
                BeamForm.Quality = data.quality;
                // Explicit mode shows only the first image in the form, tagged with a file name
                // such as "shot.png" built from data.name and the lower-cased format.
                if (data.mode == PluginData.CaptureMode.Explicit) {
                    data.images[0].Tag = data.name + "." +
                    data.format.ToString().ToLower();
                    BeamForm form = new BeamForm(devices, timeout,
                    data.images[0]);
                    form.ShowDialog();
                    // Adopt the form's device list and timeout so later runs and exit use the
                    // user's edits.
                    this.devices = form.Devices;
                    this.timeout = form.Timeout;
                } else {
                    // In normal mode each image's existing Tag gets the format extension
                    // appended, for example "shot" becomes "shot.png".
                    foreach (Bitmap img in data.images) {
                        img.Tag = img.Tag + "." +
                        data.format.ToString().ToLower();
                    }
                    // Each selected device receives every image in turn, so 2 selected devices and
                    // 3 images make 6 beam calls.
                    foreach (BeamDevice device in devices) {
                        if (device.selected) {
                            for (int j = 0; j < data.images.Length; ++j) {
                                BeamForm.beam(device, data.images[j]);
                            }
                        }
                    }
                }
            } catch (Exception e) {
                throw e;
            }
            // Returns the same image array; only the Tag values have changed.
            return data.images;
        }

        public override void setup() {
            // A null image opens the form with no image, for editing the devices and timeout only.
            BeamForm form = new BeamForm(devices, timeout, null);
            form.ShowDialog();
            this.devices = form.Devices;
            this.timeout = form.Timeout;
        }
    }
}
