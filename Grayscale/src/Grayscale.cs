/*
 * Converts every captured image to grayscale: run draws each source bitmap onto a new bitmap
 * through a GDI+ color matrix that gives red, green and blue the same weighted sum while keeping
 * alpha. It then stores the new bitmap back into the same slot of data.images. init, exit and
 * setup do nothing. Any exception during conversion makes run return null.
 */
namespace Grayscale
{
    using SSPlugin;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [Guid("3bd80867-6c36-4abf-ae43-8Ca1568b2a49")]
    public class Grayscale : SnapShooterPlugin
    {
        public Grayscale() : base("Default", "", "Turns the image into a grayscale image", typeof(Grayscale))
        {
        }

        public override void exit()
        {
        }

        public override void init()
        {
        }

        public override Bitmap[] run(PluginData data)
        {
            if ((data.images == null) || (data.images.Length == 0))
            {
                // A null or empty image array is rejected before the cursor is touched.
                throw new ArgumentException();
            }
            try
            {
                if (data.mode == PluginData.CaptureMode.Explicit)
                {
                    // The wait cursor is shown only in Explicit mode, but the finally block resets
                    // the cursor in every mode.
                    Cursor.Current = Cursors.WaitCursor;
                }
                for (int m = 0; m < data.images.Length; m++)
                {
                    // The copy keeps the source pixel format, except that an indexed image, which
                    // Graphics.FromImage cannot draw on, becomes 32-bit ARGB.
                    Bitmap image = new Bitmap(data.images[m].Width, data.images[m].Height,
                        (data.images[m].PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : data.images[m].PixelFormat);
                    using (Graphics graphics = System.Drawing.Graphics.FromImage(image))
                    {
                        // Rows are input channels and columns are output channels, so each output
                        // R, G and B is 0.299R + 0.587G + 0.114B; pure red 255 becomes about 76 in
                        // all three.
                        float[][] newColorMatrix = new float[5][];
                        newColorMatrix[0] = new float[] { 0.299f, 0.299f, 0.299f, 0f, 0f };
                        newColorMatrix[1] = new float[] { 0.587f, 0.587f, 0.587f, 0f, 0f };
                        newColorMatrix[2] = new float[] { 0.114f, 0.114f, 0.114f, 0f, 0f };
                        // The alpha row copies alpha unchanged, and the fifth row adds no offset.
                        float[] alphaRow = new float[5];
                        alphaRow[3] = 1f;
                        newColorMatrix[3] = alphaRow;
                        float[] translationRow = new float[5];
                        translationRow[4] = 1f;
                        newColorMatrix[4] = translationRow;
                        ColorMatrix matrix = new ColorMatrix(newColorMatrix);
                        using (ImageAttributes imageAttr = new ImageAttributes())
                        {
                            imageAttr.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                            graphics.DrawImage(data.images[m], new Rectangle(0, 0, image.Width, image.Height), 0, 0, data.images[m].Width, data.images[m].Height, GraphicsUnit.Pixel, imageAttr);
                        }
                        // Each slot is overwritten as soon as it is converted, so slots converted
                        // before a failure keep their grayscale bitmap even though run returns
                        // null.
                        data.images[m] = image;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return data.images;
        }

        public override void setup()
        {
        }
    }
}
