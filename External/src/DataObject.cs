/*
 * Holds a bitmap, an optional edited copy and an index, and releases both bitmaps when disposed.
 */
namespace External
{
    using System;
    using System.Drawing;
    public class DataObject : GlobalizedProperties, IDisposable
    {
        public Bitmap image = null;
        public Bitmap edited = null;
        public int index = 0;

        public DataObject()
        {
        }

        public DataObject(Bitmap image, int index)
        {
            this.image = image;
            this.edited = null;
            this.index = index;
        }

        /// <summary>
        /// Only the disposing path frees anything; Dispose(false) does nothing. The fields still
        /// refer to the disposed bitmaps afterwards, so those bitmaps must not be used again.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.image != null)
                {
                    this.image.Dispose();
                }
                if (this.edited != null)
                {
                    this.edited.Dispose();
                }
            }
        }

        public virtual void Dispose()
        {
            this.Dispose(true);
        }
    }
}
