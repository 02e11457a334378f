using System;
using System.Drawing.Imaging;

namespace SSPlugin
{
	/// <summary>this helper class assists by creating an EncoderParameters object that can be
	/// passed as a parameter on the save method from the Bitmap class to compress the
	/// bitmap's data
	/// 
	/// WARNING: This class is discouraged to use, it might be discontinued in further versions, use the defined operators provided by the framework instead
	/// </summary>
	public static class ImageCompression
	{
		
		#region private fields
		
		/// <summary>
		/// The encoder list is fetched once when the type initializes and reused for every lookup.
		/// </summary>
		private static ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
		
		#endregion
		
		#region static methods
		
		/// <summary>retrieves the image encoding format as ImageFormat instance from the given string
		/// </summary>
		/// <param name="format">the format in string representation (i.e. the image file name extension, with or without leading dot)</param>
		/// <returns>an ImageFormat instance, can be <code>null</code> when the passed string value does not represent a format</returns>
		public static ImageFormat getImageFormat(string format)
		{
			// Matching ignores case and accepts an extension with or without its dot, e.g. ".JPG"
			// gives Jpeg. A null string throws, and unknown text returns null.
			switch (format.ToLower())
			{
				case "jpg":
				case "jpeg":
				case ".jpg":
				case ".jpeg":
					return ImageFormat.Jpeg;
				case "bmp":
				case ".bmp":
					return ImageFormat.Bmp;
				case "gif":
				case ".gif":
					return ImageFormat.Gif;
				case "png":
				case ".png":
					return ImageFormat.Png;
				case "tif":
				case "tiff":
				case ".tif":
				case ".tiff":
					return ImageFormat.Tiff;
				default:
					return null;
			}
		}

		/// <summary>method to get the image codec from the given string
		/// </summary>
		/// <param name="format">the format in string representation (i.e. the image file name extension, with or without leading dot)</param>
		/// <returns>the found codec, can be null, when passed string value does not represent a format</returns>
		public static ImageCodecInfo getImageCodec(string format)
		{
			// An unknown string gives a null format, which the other overload turns into null.
			return getImageCodec(getImageFormat(format));
		}

		/// <summary>method to get the image codec from the given format
		/// </summary>
		/// <param name="format">the format obtained by getImageFormat(string)</param>
		/// <returns>the found codec, can be null when passed format is also null</returns>
		public static ImageCodecInfo getImageCodec(ImageFormat format)
		{
			try
			{
				foreach (ImageCodecInfo encoder in encoders)
					if (encoder.MimeType == "image/" + format.ToString().ToLower())
						return encoder;
			}
			catch (Exception ex)
			{
				return null;
			}
			
			return null;
		}
		
		/// <summary>method to create an EncoderParameters object that can be passed as a parameter to the save method of an image (jpg only) and specifies the quality for that image.
		/// note that the resulting EncoderParameters object should be used with the appropriate ImageCodecInfo object that can be obtained
		/// from an array that can be get by calling static method GetImageEncoders() from class ImageCodecInfo
		/// </summary>
		/// <param name="quality">the jpeg images quality that should be created</param>
		/// <returns>an EncoderParameters object</returns>
		public static EncoderParameters getJpegCompressionParameter(int quality)
		{
			// Quality is clamped to 0..100, e.g. 150 becomes 100 and -5 becomes 0.
			quality = quality < 0 ? 0 : quality > 100 ? 100 : quality;
			
			EncoderParameter qualityParameter = new EncoderParameter(
				Encoder.Quality, (long)quality);

			EncoderParameters parameter = 
				new EncoderParameters(1);
			
			parameter.Param[0] = qualityParameter;
			
			return parameter;
		}
		
		#endregion
		
	}

}
