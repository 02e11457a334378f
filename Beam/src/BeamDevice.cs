/*
 * Pairs a Bluetooth device's info with a selected flag that decides whether Beam sends images to
 * it, and builds its display text.
 */
using InTheHand.Net.Sockets;
using System.Windows.Forms;
using InTheHand.Net;

namespace Beam {
    public class BeamDevice {
        public BluetoothDeviceInfo info;
        public bool selected;

        public BeamDevice() {
            this.info = null;
            this.selected = false;
        }

        /// <summary>
        /// Beam.init uses this to rebuild a device from its stored address; it stays unselected
        /// until the stored flag is applied.
        /// </summary>
        public BeamDevice(BluetoothAddress address) {
            this.info = new BluetoothDeviceInfo(address);
            this.selected = false;
        }

        /// <summary>
        /// Returns the device name, or the address text if there is no name, or "null" when there
        /// is no info or both are empty.
        /// </summary>
        public override string ToString() {
            if (info == null) {
                return "null";
            }
            if (info.DeviceName != null && info.DeviceName.Length > 0) {
                return info.DeviceName;
            }
            if (info.DeviceAddress != null && info.DeviceAddress.ToString()
                    .Length > 0) {
                return info.DeviceAddress.ToString();
            }
            return "null";
        }
    }

}
