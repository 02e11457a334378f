/*
 * Shows a horizontal strip of a fixed number of thumbnail boxes as a sliding window over a growing
 * list of image objects. init must run first; until it does, images is null and most public
 * methods return at once. index is the list position shown in the first box: scrollLeft and
 * scrollRight move it by one, and fireScrollEvent reports which directions are still possible.
 * Clicking a box outlines it and raises PictureClicked with the matching item. The Remove
 * context-menu entry raises PictureRemoved, then disposes the item and redraws from the start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace External
{
    public class ImagePanel : FlowLayoutPanel
    {
        #region Declarations

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// left is true when the window is past the first image; right is true when at least one
        /// image lies beyond the last visible box.
        /// </summary>
        public class ScrollArgs
        {
            public readonly bool left;
            public readonly bool right;
            public ScrollArgs(bool left, bool right)
            {
                this.left = left;
                this.right = right;
            }
        }

        public delegate void ScrollAvailableHandler(object sender, ScrollArgs args);
        public delegate void PictureClickedHandler(object sender, DataObject args);
        public delegate void PictureRemovedHandler(object sender, DataObject args);

        /// <summary>
        /// One box per visible slot, created once by init; box i shows images[index + i].
        /// </summary>
        private PictureBox[] pictureBoxes;
        /// <summary>
        /// Full list of items; each item's index field is kept equal to its list position by add
        /// and updateView.
        /// </summary>
        private List<DataObject> images;

        private ContextMenuStrip menuRemove;
        private ToolStripMenuItem itemRemove;

        /// <summary>
        /// List position displayed in pictureBoxes[0]; 0 after init, updateView and removeAll.
        /// </summary>
        private int index;
        private int numImagesVisible;
        private Size imageSize;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #region Interface

        public event ScrollAvailableHandler ScrollAvailable;
        public event PictureClickedHandler PictureClicked;
        public event PictureRemovedHandler PictureRemoved;

        public ImagePanel()
        {
            InitializeComponent();

            this.AutoSize = true;
            this.WrapContents = false;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Size = new System.Drawing.Size(128, 32);

            menuRemove = new ContextMenuStrip();
            menuRemove.AutoSize = true;
            menuRemove.BackColor = System.Drawing.Color.FromArgb(205, 218, 243);
            menuRemove.ShowImageMargin = false;
            menuRemove.Font = new Font(new FontFamily("Tahoma"), 8.25F, FontStyle.Regular);

            itemRemove = new ToolStripMenuItem("&Remove");
            itemRemove.AutoSize = false;
            itemRemove.Size = new System.Drawing.Size(127, 20);
            itemRemove.TextAlign = ContentAlignment.MiddleCenter;
            itemRemove.ForeColor = System.Drawing.Color.Black;
            itemRemove.Click += new System.EventHandler(this.itemRemove_Click);

            menuRemove.Items.Add(itemRemove);
        }

        public void init()
        {
            // Default strip of four 32x32 thumbnails.
            init(4, new System.Drawing.Size(32, 32));
        }


        /// <summary>
        /// Must be called before add or any scrolling, since it creates the boxes and the empty
        /// list that the other methods test for null.
        /// </summary>
        public void init(int numImagesVisible, Size imageSize)
        {
            try
            {
                pictureBoxes = new PictureBox[numImagesVisible];
                images = new List<DataObject>();
                index = 0;
                this.numImagesVisible = numImagesVisible;
                this.imageSize = imageSize;

                for (int i = 0; i < this.numImagesVisible; i++)
                {
                    pictureBoxes[i] = new PictureBox();
                    pictureBoxes[i].Name = "pictureBox" + i;
                    pictureBoxes[i].SizeMode = PictureBoxSizeMode.StretchImage;
                    pictureBoxes[i].Size = this.imageSize;
                    pictureBoxes[i].Click += new System.EventHandler(this.ImagePanel_Click);
                }

                // The boxes join the flow panel in array order, and WrapContents is false, so box
                // i sits i-th in a single row.
                this.Controls.AddRange(pictureBoxes);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void add(DataObject image)
        {
            if (images == null || image == null)
                return;

            try
            {
                // Set before Add, so it equals the position the item takes in the list.
                image.index = images.Count;
                images.Add(image);
                // Only the first numImagesVisible items get a box straight away; later ones appear
                // only when scrolled into view.
                if (images.Count <= numImagesVisible)
                {
                    // GetThumbnailImage needs an abort delegate and a callback pointer, so
                    // dummyCallback and a zero IntPtr are passed.
                    pictureBoxes[images.Count - 1].Image = image.image.GetThumbnailImage(imageSize.Width, imageSize.Height, dummyCallback, new System.IntPtr());
                    pictureBoxes[images.Count - 1].ContextMenuStrip = menuRemove;
                    pictureBoxes[images.Count - 1].Cursor = System.Windows.Forms.Cursors.Hand;
                }

                fireScrollEvent();

                // Selects the box that received the new image, or the last box once the list
                // overflows; with four boxes, adding the second image selects box 1 and adding the
                // sixth selects box 3.
                ImagePanel_Click(pictureBoxes[images.Count > numImagesVisible ? numImagesVisible - 1 : images.Count - 1], null);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Indices outside the list are ignored. The item is disposed before removal, and
        /// updateView then moves the window back to the start and renumbers the remaining items.
        /// </summary>
        public void remove(int imageIndex)
        {
            if (images == null || imageIndex < 0 || imageIndex > images.Count - 1)
                return;

            try
            {
                images[imageIndex].Dispose();
                images.RemoveAt(imageIndex);
                updateView();
                fireScrollEvent();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Clears every box and disposes its thumbnail before disposing the items, then fires
        /// ScrollAvailable, which reports both directions false because the list is empty.
        /// </summary>
        public void removeAll()
        {
            if (images == null)
                return;

            for (int a = 0; a < pictureBoxes.Length; a++)
            {
                pictureBoxes[a].Image?.Dispose();
                pictureBoxes[a].Image = null;
                pictureBoxes[a].BorderStyle = BorderStyle.None;
                pictureBoxes[a].ContextMenuStrip = null;
                pictureBoxes[a].Cursor = Cursors.Default;
            }

            for (int a = 0; a < images.Count; a++)
            {
                images[a].Dispose();
                images[a] = null;
            }
            images.Clear();

            index = 0;
            fireScrollEvent();
        }

        private void fireScrollEvent()
        {
            if (images == null)
                return;

            // Example with four boxes and six images: at index 1 the last visible position is 1 +
            // 3 = 4 < 5, so right is true; at index 2 it is 5, so right is false.
            ScrollAvailable?.Invoke(this, new ScrollArgs(index > 0, images.Count > numImagesVisible && index + (numImagesVisible - 1) < images.Count - 1));
        }

        /// <summary>
        /// Redraws from position 0 rather than keeping the scroll position, and then selects the
        /// first box. It does not fire ScrollAvailable itself, so remove calls fireScrollEvent
        /// afterwards.
        /// </summary>
        public void updateView()
        {
            if (images == null)
                return;

            index = 0;
            try
            {
                for (int i = 0; i < numImagesVisible; i++)
                {
                    // Thumbnails are regenerated from the full images on every redraw; the old
                    // one is disposed.
                    pictureBoxes[i].Image?.Dispose();
                    pictureBoxes[i].Image = i < images.Count ? images[i].image.GetThumbnailImage(imageSize.Width, imageSize.Height, dummyCallback, new System.IntPtr()) : null;
                    // Slots beyond the end of the list lose their border, menu and hand cursor, so
                    // they cannot be clicked as selections or removed.
                    if (pictureBoxes[i].Image == null)
                    {
                        pictureBoxes[i].BorderStyle = BorderStyle.None;
                        pictureBoxes[i].ContextMenuStrip = null;
                        pictureBoxes[i].Cursor = Cursors.Default;
                    }
                    else
                    {
                        pictureBoxes[i].ContextMenuStrip = menuRemove;
                        pictureBoxes[i].Cursor = Cursors.Hand;
                    }
                }
                // Keeps each item's index equal to its list position after a removal shifts later
                // items down.
                for (int i = 0; i < images.Count; i++)
                    images[i].index = i;

                if( images.Count > 0 )
                    ImagePanel_Click(pictureBoxes[0], null);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void scrollLeft()
        {
            if (images == null || index == 0)
                return;

            try
            {
                // The window starts one position earlier, and every box is refilled from that
                // point onward.
                int imgIndex = index - 1;
                for (int i = 0; i < numImagesVisible; i++)
                {
                    pictureBoxes[i].Image?.Dispose();
                    pictureBoxes[i].Image = i < images.Count ? pictureBoxes[i].Image = images[imgIndex++].image.GetThumbnailImage(imageSize.Width, imageSize.Height, dummyCallback, new System.IntPtr()) : null;
                }

                index--;

                fireScrollEvent();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void scrollRight()
        {
            // Scrolls only when an image lies past the last visible box; with four boxes and five
            // images, index 0 passes (5 > 4) but index 1 returns (5 <= 5).
            if (images == null || images.Count <= index + numImagesVisible)
                return;
 
            try
            {
                int imgIndex = index + 1;
                for (int i = 0; i < numImagesVisible; i++)
                {
                    pictureBoxes[i].Image?.Dispose();
                    pictureBoxes[i].Image = i < images.Count ? pictureBoxes[i].Image = images[imgIndex++].image.GetThumbnailImage(imageSize.Width, imageSize.Height, dummyCallback, new System.IntPtr()) : null;
                }

                // Incremented only after every box has been refilled, so the redraw reads from the
                // new start index + 1 while index still holds the old value.
                index++;

                fireScrollEvent();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs for clicks on any box, and add and updateView call it directly with null event
        /// args. It outlines only the sender box, clears the border on every other box, and raises
        /// PictureClicked with images[index + i], or with null when that box is empty.
        /// </summary>
        private void ImagePanel_Click(object sender, System.EventArgs e)
        {
            if (images == null || images.Count == 0 || pictureBoxes == null)
                return;

            try
            {
                for (int i = 0; i < numImagesVisible; i++)
                {
                    if (pictureBoxes[i] == sender)
                    {
                        if (pictureBoxes[i].Image != null)
                        {
                            pictureBoxes[i].BorderStyle = BorderStyle.FixedSingle;
                            PictureClicked?.Invoke(this, (index+i < images.Count) ? images[index + i] : null);
                        }
                        else
                        {
                            PictureClicked?.Invoke(this, null);
                        }
                    }
                    else
                    {
                        pictureBoxes[i].BorderStyle = BorderStyle.None;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// menuRemove.SourceControl identifies which box opened the menu. PictureRemoved fires
        /// before remove, so handlers still receive the item before it is disposed; an empty box
        /// does nothing.
        /// </summary>
        private void itemRemove_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < pictureBoxes.Length; i++)
            {
                if (pictureBoxes[i] == menuRemove.SourceControl)
                {
                    if (pictureBoxes[i].Image == null)
                        break;

                    PictureRemoved?.Invoke(this, images[index + i]);
                    remove(index + i);
                    return;
                }
            }
        }
        # endregion

        /// <summary>
        /// Fills the abort-callback parameter of GetThumbnailImage.
        /// </summary>
        public bool dummyCallback()
        {
            return false;
        }

    }
}
