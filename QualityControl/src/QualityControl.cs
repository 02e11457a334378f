using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using SSPlugin;

namespace QualityControl
{
    /// <summary>
    /// The main window's resize, format and quality plugin (found by this Guid): every image is
    /// resized and given back as its format and quality would store it.
    /// </summary>
    [Guid("31c70d91-a8d2-4da7-8899-e14cffa6ab86")]
    public class QualityControl : SnapShooterPlugin
    {
        public QualityControl()
            : base("Default", "", "Resizes the images and applies their format and quality", typeof(QualityControl))
        {
        }

        public override void init()
        {
        }

        public override void setup()
        {
        }

        public override void exit()
        {
        }

        public override Bitmap[] run(PluginData data)
        {
            if (data.images == null || data.images.Length == 0)
                throw new ArgumentException();

            for (int i = 0; i < data.images.Length; i++)
            {
                // A 0 width or height keeps that side of the image.
                Size size = new Size(data.size.Width > 0 ? data.size.Width : data.images[i].Width, data.size.Height > 0 ? data.size.Height : data.images[i].Height);
                MemoryStream ms = new MemoryStream();
                EncoderParameters ep = data.format == PluginData.Format.Jpg ? ImageCompression.getJpegCompressionParameter(data.quality) : null;
                using (Bitmap resized = new Bitmap(data.images[i], size))
                    resized.Save(ms, ImageCompression.getImageCodec(data.format.ToString()), ep);
                // The stored bytes are read back into a plain copy, so the stream can go.
                using (Image stored = Image.FromStream(ms))
                    data.images[i] = new Bitmap(stored);
                ms.Close();
            }
            return data.images;
        }
    }
}
