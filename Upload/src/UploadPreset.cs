/*
 * Holds one upload destination as public fields: server address, credentials, protocol options and
 * file-naming settings, which Upload saves and reloads field by field.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace Upload {
	public class UploadPreset {

		public string name;
		public bool selected;
		public Uri uri;
		public NetworkCredential credentials;
		public ServerType type;
		public bool passive;
		public bool ssl;
		public int port;
		public string variables;
		public bool replaceName;
		public bool replaceExtension;
		public Regex regex;
		/// <summary>
		/// Not saved or restored by Upload; both constructors leave it null.
		/// </summary>
		public Match match;

		public enum ServerType {
			Http,
			Ftp
		}

		/// <summary>
		/// The defaults describe an unselected HTTP preset on port 80 with no address, empty
		/// credentials and no regex.
		/// </summary>
		public UploadPreset() {
			
			this.name = "default";
			this.selected = false;
			this.uri = null;
			this.credentials = new NetworkCredential();
			this.type = ServerType.Http;
			this.passive = false;
			this.ssl = false;
			this.port = 80;
			this.variables = "";
			this.replaceName = true;
			this.replaceExtension = true;
			// Null means no regex; Upload saves and reloads it only when set.
			this.regex = null;
			this.match = null;
		}

		/// <summary>
		/// A preset built here always starts unselected and with no match, whatever else is passed.
		/// </summary>
		public UploadPreset(string name, Uri uri, NetworkCredential credentials,
			ServerType type, bool passive, bool ssl, int port,
			string variables, bool replaceName, bool replaceExtension, Regex regex) {

			this.name = name;
			this.selected = false;
			this.uri = uri;
			this.credentials = credentials;
			this.type = type;
			this.passive = passive;
			this.ssl = ssl;
			this.port = port;
			this.variables = variables;
			this.replaceName = replaceName;
			this.replaceExtension = replaceExtension;
			this.regex = regex;
			this.match = null;
		}
	}
}
