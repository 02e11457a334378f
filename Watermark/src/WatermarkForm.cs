using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Watermark
{
    /// <summary>
    /// Shows "(Image)" in the property grid for any value, instead of text made from the bitmap.
    /// </summary>
    public class ImageTypeConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            return "(Image)";
        }
    }

    public partial class WatermarkForm : Form
    {
        private Image sampleImage;

        public Image Image { get { return sampleImage; } }
        public WatermarkForm(WatermarkSettings settings, Image sample)
        {
            // Without a capture, a 750x450 gradient sample is used for the preview.
            sampleImage = sample == null ? createDefaultSamplePic() : sample;
            InitializeComponent();
            this.pictureBox.Image = addWatermark(sampleImage, settings);
            this.propertyGrid.SelectedObject = settings;
        }

        private Image createDefaultSamplePic()
        {
            Bitmap image = new Bitmap(750, 450);
            Graphics graph = Graphics.FromImage(image);

            Rectangle imageSize = new Rectangle(0, 0, 750, 450);
            LinearGradientBrush brush = new LinearGradientBrush(imageSize, Color.DarkBlue, Color.White, 45f);
            graph.FillRectangle(brush, imageSize);
            brush.Dispose(); graph.Dispose();
            return image;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Closing with OK requires at least a text or an image, otherwise the dialog stays
            // open.
            if (((WatermarkSettings)propertyGrid.SelectedObject).Text.Length == 0 &&
                ((WatermarkSettings)propertyGrid.SelectedObject).Image == null)
            {
                MessageBox.Show(this, "You need to chose a text and/or a picture to be displayed!",
                    "No watermark chosen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The stamped preview becomes the dialog's result image.
                sampleImage = this.pictureBox.Image;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Stamps the sample again after a resize, but only when an image is chosen.
        /// </summary>
        private void WatermarkForm_ResizeEnd(object sender, EventArgs e)
        {
            if (((WatermarkSettings)propertyGrid.SelectedObject).Image != null)
                this.pictureBox.Image = addWatermark(sampleImage, ((WatermarkSettings)propertyGrid.SelectedObject));
        }

        private void pictureChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // Only choosing another image resets ImageSize to the image's size, or to 32x32 when
            // there is none; editing ImageSize, ImageOpacity or ImagePosition keeps the size.
            if (e.ChangedItem.Label == "Image")
            {
                WatermarkSettings settings = (WatermarkSettings) ((PropertyGrid)sender).SelectedObject;
                settings.ImageSize = settings.Image!=null ? settings.Image.Size : new Size(32, 32);
            }
            this.pictureBox.Image = addWatermark(sampleImage, (WatermarkSettings)((PropertyGrid)sender).SelectedObject);
        }

        /// <summary>
        /// Each array element is replaced by its stamped result, so the caller's array holds the
        /// output.
        /// </summary>
        public void processImages(Bitmap[] images, WatermarkSettings settings)
        {
            int i;
            for (i = 0; i < images.Length; ++i)
                images[i] = addWatermark(images[i], settings);
        }

        /// <summary>
        /// Returns a stamped copy of the image: the settings' image scaled to ImageSize at
        /// ImageOpacity, then the text (over its shadow) at TextOpacity, each at its position.
        /// </summary>
        public Bitmap addWatermark(Image image, WatermarkSettings settings)
        {
            Bitmap stamped = new Bitmap(image);
            using (Graphics graph = Graphics.FromImage(stamped))
            {
                if (settings.Image != null)
                {
                    ColorMatrix matrix = new ColorMatrix();
                    matrix.Matrix33 = settings.ImageOpacity / 255f;
                    ImageAttributes attributes = new ImageAttributes();
                    attributes.SetColorMatrix(matrix);
                    Rectangle dest = new Rectangle(alignTo(settings.ImagePosition, settings.ImageSize, stamped.Size), settings.ImageSize);
                    graph.DrawImage(settings.Image, dest, 0, 0, settings.Image.Width, settings.Image.Height, GraphicsUnit.Pixel, attributes);
                }
                if (settings.Text.Length > 0)
                {
                    // The shadow lies 2 pixels right of and below the text, inside the measured box.
                    Size textSize = Size.Ceiling(graph.MeasureString(settings.Text, settings.Font)) + new Size(2, 2);
                    Point p = alignTo(settings.TextPosition, textSize, stamped.Size);
                    if (settings.Shadow)
                        using (Brush shadow = new SolidBrush(Color.FromArgb(settings.TextOpacity, settings.ShadowColor)))
                            graph.DrawString(settings.Text, settings.Font, shadow, p.X + 2, p.Y + 2);
                    using (Brush brush = new SolidBrush(Color.FromArgb(settings.TextOpacity, settings.Color)))
                        graph.DrawString(settings.Text, settings.Font, brush, p.X, p.Y);
                }
            }
            return stamped;
        }

        /// <summary>
        /// Places an item of the given size in the bounds by the alignment's column (Left, Center,
        /// Right) and row (Top, Middle, Bottom).
        /// </summary>
        private static Point alignTo(ContentAlignment alignment, Size size, Size bounds)
        {
            int a = (int)alignment;
            int x = (a & 0x111) != 0 ? 0 : (a & 0x222) != 0 ? (bounds.Width - size.Width) / 2 : bounds.Width - size.Width;
            int y = a < 0x10 ? 0 : a < 0x100 ? (bounds.Height - size.Height) / 2 : bounds.Height - size.Height;
            return new Point(x, y);
        }
    }
}
