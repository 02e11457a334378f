/*
 * Prints captured bitmaps, one per page, as a SnapShooter plugin. setup shows a print dialog and
 * either keeps the chosen printer settings or sets a cancel flag. run calls setup only in Explicit
 * mode, then, unless cancelled, puts the images in a field and calls Print. Print raises PrintPage
 * once per page, and the handler draws the image at the current index, shrunk to fit, then moves
 * the index on. The input images are returned unchanged on every path that does not throw.
 */
using System;
using SSPlugin;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace Print
{
    [Guid("78716ba3-e8b3-491e-988d-a2488bfe3dd8")]
    public class Print:SnapShooterPlugin
    {
        private PrinterSettings settings;
        private PrintDocument document;
        /// <summary>
        /// Holds the images only while Print runs, so the page handler can reach them; it is null
        /// at other times.
        /// </summary>
        private Bitmap[] tempImages;
        /// <summary>
        /// Index of the image for the next page; run resets it to zero before each job.
        /// </summary>
        private int imageIndex;
        /// <summary>
        /// Set by setup; while it is true, run returns without printing.
        /// </summary>
        private bool cancel;

        public Print():base("Default","","Prints the image",typeof(Print))
        {
            settings = null;
            tempImages = null;
            document = new PrintDocument();
            imageIndex = 0;
            cancel = false;
            document.DocumentName = "SnapShooter 2007 image(s)";
            document.PrintPage += new PrintPageEventHandler(document_PrintPage);
        }

        #region SnapShooterPlugin Members

        public override void init()
        {
        }

        public override void setup()
        {            
            PrintDialog dialog = new PrintDialog();
            dialog.Document = document;
            dialog.AllowCurrentPage = true;
            dialog.AllowPrintToFile = false;
            dialog.AllowSelection = false;
            dialog.AllowSomePages = false;
            dialog.ShowHelp = true;
            dialog.ShowNetwork = true;

            // Reuses the settings from the last dialog that ended with OK, so earlier choices
            // appear again.
            if (settings != null)
            {
                dialog.PrinterSettings = settings;
            }
            
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                settings = dialog.PrinterSettings;
                cancel = false;
            }
            else
            {
                // The flag lasts beyond this call, so later non-Explicit runs also skip printing
                // until a dialog ends with OK.
                cancel = true;
            }
            dialog.Dispose();
        }

        public override void exit()
        {
        }

        public override System.Drawing.Bitmap[] run(SSPlugin.PluginData data)
        {
            //check if images are valid
            if (data.images == null || data.images.Length == 0)
            {
                throw new ArgumentException(); //empty bitmaps
            }

            //mode control
            if (data.mode == PluginData.CaptureMode.Explicit) //configure image, not print
            {
                setup();
            }            

            if (cancel)
	        {
                return data.images;
	        }

            
            //print image (start)
            try
            {
                // Restarts at the first image, since the previous job left the index at its last
                // page.
                imageIndex = 0;
                tempImages = data.images;
                                
                document.Print();

                tempImages = null;
               
                return data.images;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // With no images to draw, the page event cancels the job instead of indexing a null
            // array.
            if (tempImages == null)
            {
                e.Cancel = true;
                return;
            }

            //bitmap size rectangle
            Rectangle srcRect = new Rectangle(0, 0, tempImages[imageIndex].Width, tempImages[imageIndex].Height);

            //printing area rectangle
            Rectangle destRect = new Rectangle();
            destRect.X = 0;
            destRect.Y = 0;
            // A larger image is scaled down by one factor for both sides, so it keeps its shape
            // rather than being cropped; e.g. 3000x1000 on a page 850 wide and 1100 tall draws
            // into 850x283.
            float scale = Math.Min(1f, Math.Min((float)e.PageSettings.Bounds.Width / tempImages[imageIndex].Width, (float)e.PageSettings.Bounds.Height / tempImages[imageIndex].Height));
            destRect.Width = (int)(tempImages[imageIndex].Width * scale);
            destRect.Height = (int)(tempImages[imageIndex].Height * scale);

            e.Graphics.DrawImage(tempImages[imageIndex], destRect, srcRect, GraphicsUnit.Pixel);

            // For three images, the pages at index 0 and 1 ask for another page, and index 2
            // leaves HasMorePages false, which ends the job.
            if (tempImages.Length - 1 > imageIndex)
            {
                imageIndex++;
                e.HasMorePages = true;
            }

        }
    }
}
