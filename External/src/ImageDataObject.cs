/*
 * Describes how an image is to be saved: format, size, file name and quality, on top of the
 * bitmaps held by DataObject. The public properties check or clamp their input. They also carry
 * PropertyPriority numbers that fix their order in
 * GlobalizedProperties.GetProperties(Attribute[]). The public fields and the four-argument
 * constructor set values directly, without those checks.
 */
namespace External
{
    using System;
    using System.Drawing;
    using System.IO;
    public class ImageDataObject : DataObject
    {
        public Format format;
        public Size size;
        public string name;
        public int quality;

        public ImageDataObject()
        {
            // Size is not set here, so it stays at its default of 0 by 0.
            this.format = Format.Jpg;
            this.name = "Screen - {dddd} - *";
            this.quality = 100;
        }

        public ImageDataObject(Format format, Size size, string name, int quality)
        {
            this.format = format;
            this.size = size;
            this.name = name;
            this.quality = quality;
        }

        public override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [PropertyPriority(2)]
        public Format Format
        {
            get
            {
                return this.format;
            }
            set
            {
                this.format = value;
            }
        }

        [PropertyPriority(3)]
        public Size Size
        {
            set
            {
                // Negative parts become 0: setting (-5, 20) stores (0, 20).
                this.size.Width = value.Width < 0 ? 0 : value.Width;
                this.size.Height = value.Height < 0 ? 0 : value.Height;
            }
            get
            {
                return this.size;
            }
        }

        [PropertyPriority(1)]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // The copy of the invalid-character list has '*' replaced by '?', so '*', as used
                // in the default name, is no longer rejected.
                char[] invalidChars = Path.GetInvalidFileNameChars();
                for (int i = 0; i < invalidChars.Length; i++)
                {
                    if (invalidChars[i] == '*')
                    {
                        invalidChars[i] = '?';
                    }
                }
                // Empty or whitespace-only values, and values containing a rejected character, are
                // ignored and leave the previous name in place.
                if (value.Length != 0 && value.Trim().Length != 0)
                {
                    if (value.IndexOfAny(invalidChars) != -1)
                    {
                        return;
                    }
                    name = value;
                }
            }
        }

        [PropertyPriority(4)]
        public int Quality
        {
            get
            {
                return this.quality;
            }
            set
            {
                // Clamped to 1 through 100: 150 becomes 100 and 0 becomes 1.
                this.quality = value > 100 ? 100 : value < 1 ? 1 : value;
            }
        }
    }
}
