using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace External
{
    /// <summary>
    /// This class defines a data structure used to display columns in Statistics, InfoHUD and CaptureList.
    /// </summary>
    public class BarObject
    {
        public string name;
        public float count;
        public Color color;
        /// <summary>
        /// Owned by this object: replacing it through setTexture disposes the previous bitmap.
        /// </summary>
        public Bitmap texture;

        public BarObject(string name, float count, Color color)
        {
            this.name = name;
            this.count = count;
            this.texture = null;
            setColor(color);
        }

        public BarObject(string name, float count, int colorIndex)
        {
            this.name = name;
            this.count = count;
            this.texture = null;
            setColor(colorIndex);
        }

        /// <summary>
        /// The incoming bitmap is not disposed, so callers must not dispose it while it is
        /// assigned; passing the current texture again disposes it and keeps the disposed object.
        /// </summary>
        public void setTexture(Bitmap texture)
        {
            // if there is an existing texture...
            if (this.texture != null)
            {
                // ...dispose it from memory...
                this.texture.Dispose();
            }

            // ...then assign the new one.
            this.texture = texture;
        }

        /// <summary>
        /// Sets a custom color. If the custom color is transparent, a random color is selected.
        /// </summary>
        /// <param name="color"></param>
        public void setColor(Color color)
        {
            this.color = color;
            if (this.color == Color.Transparent)
            {
                // The list holds every public static Color property, named colours including
                // Transparent, so the random pick can land on Transparent again.
                List<Color> colors = new List<Color>();
                foreach (PropertyInfo property in typeof(Color).GetProperties(BindingFlags.Static | BindingFlags.Public))
                {
                    colors.Add((Color)property.GetValue(null, null));
                }

                // pick a random color
                int colorIndex = new Random().Next(0, colors.Count);
                // Only one random draw is made, so a Transparent result is kept.
                this.color = colors[colorIndex];
            }
        }
        /// <summary>
        /// Sets an index-based color. If the index is invalid, the color is left unchanged.
        /// </summary>
        /// <param name="colorIndex"></param>
        public void setColor(int colorIndex)
        {
            List<Color> colors = new List<Color>();
            foreach (PropertyInfo property in typeof(Color).GetProperties(BindingFlags.Static | BindingFlags.Public))
            {
                colors.Add((Color)property.GetValue(null, null));
            }

            // Valid indices run from 0 to colors.Count - 1; anything outside leaves the current
            // color untouched, which in the constructor means the default empty Color.
            if (colorIndex < 0 || colorIndex > colors.Count - 1)
            {
                return;
            }
            // assign exact color
            this.color = colors[colorIndex];
            // Index order follows reflection order of the Color properties, so a given index is
            // only stable as long as that order is.
            if (this.color == Color.Transparent)
            {
                // if its transparent (None), pick a random color
                this.color = colors[new Random().Next(0, colors.Count)];
            }
        }
    }
}
