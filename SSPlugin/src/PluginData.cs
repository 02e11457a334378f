using System;
using System.Drawing;

namespace SSPlugin
{
	/// <summary>contains a set of informational data that are committed to the image storage plugins
	/// </summary>
	public class PluginData
	{
		#region public fields
		
		#region client- & server-version
		
		/// <summary>the snapshooter application's version
		/// </summary>
		public readonly Version clientVersion;

		/// <summary>the version of the snapshooter server
		/// </summary>
		public readonly Version serverVersion;

		#endregion
		
		/// <summary>the captured snapped images
		/// </summary>
		public readonly Bitmap[] images;

		#region image quality
		
		/// <summary>the image's quality as percentage informational value
		/// </summary>
		public readonly int quality;
		
		#endregion
		
		#region capturing related properties
		
		/// <summary>indicates which method was called to capture the current image
		/// </summary>
		public readonly CaptureMethod method;
		
		/// <summary>the mode in which the capturing was made
		/// </summary>
		public readonly CaptureMode mode;
		
		#endregion
		
		/// <summary>the format used when saving the image instance
		/// </summary>
		public readonly Format format;
		
		/// <summary>the name of the capturing method/engine
		/// </summary>
		public readonly string name;
		
		/// <summary>the (high level) path where the image will be stored later on (without numeric indexer)
		/// </summary>
		public readonly string path;
		
		/// <summary>contains the actual size of the image
		/// </summary>
		public readonly Size size;
		
		#region transfer-related properties
		
		/// <summary>the number of images totally transferred to all storages
		/// </summary>
		public readonly int numImagesTotal;

		/// <summary>the high level number of images used within the directory, this may be used as filename index
		/// </summary>
		public readonly int numNextInPath;

		/// <summary>the number of images transferred today to all storages
		/// </summary>
		public readonly int numImagesToday;
		
		/// <summary>the number of images transferred this week to all storages
		/// </summary>
		public readonly int numImagesThisWeek;
		
		/// <summary>the number of images transferred this month to all storages
		/// </summary>
		public readonly int numImagesThisMonth;
		
		#endregion
		
		#endregion
		
		#region type declarations
		
		#region capturing related types
		
		/// <summary>specifies the method that was called for image capturing
		/// </summary>
		public enum CaptureMethod
		{
			Screen,
			Window
		}
		
		/// <summary>specifies the mode the capturing engine works when capturing operations were triggered
		/// this might be useful for plugins
		/// </summary>
		public enum CaptureMode
		{
			Normal,
			Automatic,
			Explicit,
		}
		
		#endregion
		
		/// <summary>image format that is stored in the image property
		/// </summary>
		public enum Format
		{
			/// <summary>
			/// The names work with ImageCompression.getImageFormat, e.g. Format.Jpg.ToString()
			/// gives "Jpg", which maps to ImageFormat.Jpeg. Renaming a member breaks that mapping.
			/// </summary>
			Bmp,
			Gif,
			Png,
			Tif,
			Jpg
		}
		
		#endregion
		
		#region construction
		
		/// <summary>constructs a new plugins' data object containing informational data ready for transfer
		/// </summary>
		public PluginData(Version clientVersion, Version serverVersion, Bitmap[] images, int quality, string name, string path, CaptureMethod method, CaptureMode mode, Format format, Size size, int numImagesTotal, int numNextInPath, int numImagesToday, int numImagesThisWeek, int numImagesThisMonth)
		{
			// Values are stored as passed, with no checks or copies. The images array and its
			// bitmaps stay shared with the caller, and readonly fixes only the references.
			this.clientVersion = clientVersion;
			this.serverVersion = serverVersion;
			this.images = images;
			// Only informational; this class applies no compression.
			this.quality = quality;
			this.name = name;
			this.path = path;
			this.method = method;
			this.mode = mode;
			this.format = format;
			this.size = size;
			this.numImagesTotal = numImagesTotal;
			// Per its field comment, this count may serve as the file name index under path.
			this.numNextInPath = numNextInPath;
			this.numImagesToday = numImagesToday;
			this.numImagesThisWeek = numImagesThisWeek;
			this.numImagesThisMonth = numImagesThisMonth;
		}
		
		#endregion
		
	}

}
