/*
 * Holds the watermark options, which a PropertyGrid edits in place under text and image
 * categories. The full constructor and the setters keep both opacities in the range 0 to 255,
 * because they are used as alpha values. Setting Image also resets ImageSize, so a custom size
 * only takes effect if it is set after the image.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Watermark
{
    #region WatermarkSettings
    /// <summary>
    /// Makes TextPosition the property the grid selects first.
    /// </summary>
    [DefaultProperty("TextPosition")]
    public class WatermarkSettings
    {
        private string text;
        private int textOpacity;
        private int imageOpacity;
        private bool shadow;
        private Bitmap image;
        private Size imageSize;
        private Font font;
        private Color color;
        private Color shadowColor;
        private ContentAlignment textPosition;
        private ContentAlignment imagePosition;
        
        /// <summary>
        /// Class that holds all the preferences entered by the user for the watermark.
        /// </summary>
        public WatermarkSettings(string text, int textOpacity, int imageOpacity, bool shadow ,
            Bitmap image, Size imageSize, Font font, Color color ,Color shadowColor,
            ContentAlignment textPosition, ContentAlignment imagePosition )
        {
            this.text = text;
            // Out-of-range opacities are clamped: for example, 300 becomes 255 and -5 becomes 0.
            // ImageSize is taken as given here, without the reset that the Image setter applies.
            this.textOpacity = textOpacity < 0 ? 0 : textOpacity > 255 ? 255 : textOpacity;
            this.imageOpacity = imageOpacity < 0 ? 0 : imageOpacity > 255 ? 255 : imageOpacity;
            this.shadow = shadow;
            this.image = image;
            this.imageSize = imageSize;
            this.font = font;
            this.color = color;
            this.shadowColor = shadowColor;
            this.textPosition = textPosition;
            this.imagePosition = imagePosition;
        }

            
        public WatermarkSettings()
        {
            this.text = "Copyright © " + DateTime.Now.Year + " " + System.Environment.UserName;
            // A value of 127 out of 255 draws the text and the image at about half opacity.
            this.textOpacity = 127;
            this.imageOpacity = 127;
            this.shadow = true;
            this.image = null;
            // 32x32 is also the size the Image setter falls back to when the image is cleared.
            this.imageSize = new Size(32,32);
            this.font = new Font("Times New Roman", 16, FontStyle.Italic);
            this.color = Color.White;
            this.shadowColor = Color.Black;
            this.textPosition = ContentAlignment.BottomRight;
            this.imagePosition = ContentAlignment.TopRight;
        }


        [Category("Text settings")]
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }
        [Category("Text settings")]
        public int TextOpacity
        {
            get { return this.textOpacity; }
            // This is the same 0 to 255 clamp as the constructor, so the value can go straight
            // into Color.FromArgb as the alpha byte.
            set { this.textOpacity = value < 0 ? 0 : value > 255 ? 255 : value;}
        }
        [Category("Image settings")]
        public int ImageOpacity
        {
            get { return this.imageOpacity; }
            set { this.imageOpacity = value < 0 ? 0 : value > 255 ? 255 : value; }
        }
        [Category("Text settings")]
        public bool Shadow
        {
            get { return this.shadow; }
            set { this.shadow = value; }
        }

        /// <summary>
        /// The converter shows the value as "(Image)" in the grid, and the null default lets the
        /// grid reset the property to no image.
        /// </summary>
        [Category("Image settings")]
        [TypeConverter(typeof(ImageTypeConverter))]
        [DefaultValue(typeof(Image), null)]
        public Bitmap Image
        {
            get { return this.image; }
            set
            {
                this.image = value;
                // A new image replaces any custom ImageSize with its own pixel size; for example,
                // a 64x48 bitmap gives 64x48, and clearing the image gives 32x32.
                this.imageSize = image != null ? image.Size : new Size(32, 32);
            }
        }

        [Category("Image settings")]
        public Size ImageSize
        {
            get { return this.imageSize; }
            set { this.imageSize = value; }
        }
        [Category("Text settings")]
        public Font Font
        {
            get { return this.font; }
            set { this.font = value; }
        }
        [Category("Text settings")]
        public Color Color
        {
            get { return this.color; }
            set { this.color = value; }
        }
        [Category("Text settings")]
        public Color ShadowColor
        {
            get { return this.shadowColor; }
            set { this.shadowColor = value; }
        }
        [Category("Text settings")]
        public ContentAlignment TextPosition
        {
            get { return this.textPosition; }
            set { this.textPosition = value; }
        }
        [Category("Image settings")]
        public ContentAlignment ImagePosition
        {
            get { return this.imagePosition; }
            set { this.imagePosition = value; }
        }
        
    }
    #endregion
}
