// Stand-in for 32feet.NET (InTheHand.Net.Personal), the Bluetooth and OBEX library that no package
// registry serves; it has only the members that Beam and BeamForm call. A device is a folder named
// by its 12-digit hex address below the folder that the environment variable BLUETOOTH_DEVICES
// names (default: <temp>/bluetooth); an optional file "name" in it holds the device's name.
// Pushing a file over OBEX writes it into the device's folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
	public class BluetoothAddress
	{
		private long address;

		public BluetoothAddress(long address)
		{
			this.address = address;
		}

		public long ToInt64()
		{
			return address;
		}

		public override string ToString()
		{
			return address.ToString("X12");
		}

		/// <summary>the folder that stands for the device with this address
		/// </summary>
		internal string folder()
		{
			return Path.Combine(BluetoothClient.devicesFolder(), ToString());
		}
	}

	public enum ObexStatusCode
	{
		OK = 0xA0
	}

	public class ObexWebResponse
	{
		public ObexStatusCode StatusCode = ObexStatusCode.OK;
	}

	/// <summary>an OBEX put of one file to obex://ADDRESS/FILENAME
	/// </summary>
	public class ObexWebRequest
	{
		private Uri uri;
		private MemoryStream content = new MemoryStream();

		public ObexWebRequest(Uri uri)
		{
			this.uri = uri;
		}

		public Stream GetRequestStream()
		{
			return content;
		}

		/// <summary>sends what was written to the request stream; a device that is not there fails as unreachable
		/// </summary>
		public ObexWebResponse GetResponse()
		{
			string folder = new BluetoothAddress(long.Parse(uri.Host, NumberStyles.HexNumber)).folder();
			if (!Directory.Exists(folder))
				throw new WebException("No device " + uri.Host, WebExceptionStatus.ConnectFailure);
			File.WriteAllBytes(Path.Combine(folder, Uri.UnescapeDataString(uri.AbsolutePath.TrimStart('/'))), content.ToArray());
			return new ObexWebResponse();
		}
	}
}

namespace InTheHand.Net.Sockets
{
	public class BluetoothDeviceInfo
	{
		public readonly BluetoothAddress DeviceAddress;
		public readonly string DeviceName;

		public BluetoothDeviceInfo(BluetoothAddress address)
		{
			DeviceAddress = address;
			string name = Path.Combine(address.folder(), "name");
			DeviceName = File.Exists(name) ? File.ReadAllText(name).Trim() : "";
		}
	}

	public class BluetoothClient
	{
		/// <summary>how long a search for devices may take
		/// </summary>
		public TimeSpan InquiryLength;

		internal static string devicesFolder()
		{
			return Environment.GetEnvironmentVariable("BLUETOOTH_DEVICES") ?? Path.Combine(Path.GetTempPath(), "bluetooth");
		}

		/// <summary>every folder named by a 12-digit hex address is a device in range
		/// </summary>
		public BluetoothDeviceInfo[] DiscoverDevices()
		{
			List<BluetoothDeviceInfo> found = new List<BluetoothDeviceInfo>();
			long address;
			if (Directory.Exists(devicesFolder()))
				foreach (string dir in Directory.GetDirectories(devicesFolder()))
					if (Path.GetFileName(dir).Length == 12 && long.TryParse(Path.GetFileName(dir), NumberStyles.HexNumber, null, out address))
						found.Add(new BluetoothDeviceInfo(new BluetoothAddress(address)));
			return found.ToArray();
		}
	}
}
