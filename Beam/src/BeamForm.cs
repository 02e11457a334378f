using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using SSPlugin;

namespace Beam
{
    public partial class BeamForm : Form
    {
        private List<BeamDevice> devices;
        private Image image;
        private static int quality;
        public BeamForm(List<BeamDevice> devices, int timeout, Image image)
        {
            InitializeComponent();

            // The list is kept by reference, so edits here change the caller's list, which
            // Devices hands back.
            this.devices = devices == null ? new List<BeamDevice>() : devices;
            // A stored timeout outside the box's range is clamped to it.
            numericTimeout.Value = Math.Max(numericTimeout.Minimum, Math.Min(numericTimeout.Maximum, timeout));

            // Null disables Send (setup opens the form without an image).
            if((this.image = image) == null)
                buttonSend.Enabled = false;

            foreach(BeamDevice device in this.devices)
                listDevices.Items.Add(device, device.selected);
        }
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            toolStripStatusLabel1.Text = "Searching..";
            BluetoothClient client = new BluetoothClient();
            client.InquiryLength = TimeSpan.FromSeconds((double)numericTimeout.Value);
            int found = 0;
            foreach(BluetoothDeviceInfo info in client.DiscoverDevices())
            {
                found++;
                // A device already listed keeps its entry and its selection.
                if(devices.Exists(delegate(BeamDevice d) { return d.info.DeviceAddress.ToInt64() == info.DeviceAddress.ToInt64(); }))
                    continue;
                BeamDevice device = new BeamDevice();
                device.info = info;
                devices.Add(device);
                listDevices.Items.Add(device, false);
            }
            Cursor.Current = Cursors.Default;
            toolStripStatusLabel1.Text = found + " device(s) found";
        }
        private void listDevices_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // A ticked device receives every image beamed in the capture queue.
            devices[e.Index].selected = e.NewValue == CheckState.Checked;
        }
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            int i = listDevices.SelectedIndex;
            if(i < 0)
                return;
            devices.RemoveAt(i);
            listDevices.Items.RemoveAt(i);
            toolStripStatusLabel1.Text = "Device removed";
        }
        private void buttonSend_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The image goes to every ticked device, in list order; the first failure stops
                // the rest.
                foreach(BeamDevice device in devices)
                {
                    if(device.selected)
                        toolStripStatusLabel1.Text = beam(device, image);
                }
            }
            catch(Exception ex)
            {
                toolStripStatusLabel1.Text = "Failed: " + ex.Message;
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Pushes the image over OBEX to the device as a file named by its Tag (e.g. "shot.png")
        /// and encoded in the format of the Tag's extension (JPEG when unknown). It returns the
        /// status and lets failures propagate.
        /// </summary>
        public static string beam(BeamDevice device, Image image)
        {
            if(device == null || image == null)
                throw new ArgumentNullException();
            string name = image.Tag.ToString();
            ImageFormat format = ImageCompression.getImageFormat(Path.GetExtension(name)) ?? ImageFormat.Jpeg;
            // Only JPEG takes the shared Quality setting. Other formats use codec defaults.
            EncoderParameters pars = format.Equals(ImageFormat.Jpeg) ? ImageCompression.getJpegCompressionParameter(Quality) : null;
            ObexWebRequest request = new ObexWebRequest(new Uri("obex://" + device.info.DeviceAddress + "/" + Uri.EscapeDataString(name)));
            Stream stream = request.GetRequestStream();
            image.Save(stream, ImageCompression.getImageCodec(format), pars);
            stream.Close();
            return "Result: " + request.GetResponse().StatusCode + " (" + device + ")";
        }
        public List<BeamDevice> Devices
        {
            get { return devices; }
        }
        /// <summary>
        /// How long a search for devices may take, in seconds.
        /// </summary>
        public int Timeout
        {
            get { return (int)numericTimeout.Value; }
        }
        /// <summary>
        /// Static, so it is shared by every form and by beam.
        /// </summary>
        public static int Quality
        {
            get { return quality; }
            set { quality = value; }
        }
    }
}
