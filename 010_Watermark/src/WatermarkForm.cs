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
            this.pictureBox.Image = sampleImage;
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
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Stamps the current preview again after a resize, but only when an image is chosen.
        /// </summary>
        private void WatermarkForm_ResizeEnd(object sender, EventArgs e)
        {
            if (((WatermarkSettings)propertyGrid.SelectedObject).Image != null)
                this.pictureBox.Image = addWatermark(this.pictureBox.Image, ((WatermarkSettings)propertyGrid.SelectedObject));
        }

        private void pictureChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // The prefix match also catches ImageSize, ImageOpacity and ImagePosition. Editing any
            // of them resets ImageSize to the image's size, or to 32x32 when there is none.
            if (e.ChangedItem.Label.StartsWith("Image", StringComparison.Ordinal))
            {
                WatermarkSettings settings = (WatermarkSettings) ((PropertyGrid)sender).SelectedObject;
                settings.ImageSize = settings.Image!=null ? settings.Image.Size : new Size(32, 32);
            }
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
    }
}
