/*
 * Connects the watermark feature to the SnapShooterPlugin host. A single WatermarkSettings object
 * is loaded by init, saved by exit and shared with every WatermarkForm the plugin opens. In
 * explicit capture mode, run lets the user preview and edit the stamp on the first image. In any
 * other mode, run stamps all images without a dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SSPlugin;

namespace Watermark
{
    [System.Runtime.InteropServices.GuidAttribute("da5e8d17-8851-42b9-8f89-41147951ea43")]
    public class Watermark : SnapShooterPlugin
    {
        private WatermarkSettings settings;

        public Watermark()
            : base("Default", "", "Inserts a watermark image and/or text", typeof(Watermark))
        {
            settings = new WatermarkSettings();
        }

        public override void exit()
        {
            // Values are stored as strings that init parses back. The image and ImageSize are not
            // written, so after a load they keep the constructor's defaults: no image and 32x32.
            writeSetting("text",settings.Text);
            writeSetting("textOpacity", settings.TextOpacity.ToString());
            writeSetting("imageOpacity", settings.ImageOpacity.ToString());
            writeSetting("shadow",settings.Shadow.ToString());
            writeSetting("fontFamily",settings.Font.FontFamily.Name);
            writeSetting("fontSize",settings.Font.SizeInPoints.ToString());
            // A combined style is written as "Bold, Italic", which Enum.Parse in init reads back
            // as the same flags.
            writeSetting("fontStyle",settings.Font.Style.ToString());
            // The colour is packed into one ARGB int; for example, White becomes -1, and
            // Color.FromArgb in init turns that back into white.
            writeSetting("color",settings.Color.ToArgb().ToString());
            writeSetting("shadowColor", settings.ShadowColor.ToArgb().ToString());
            writeSetting("textPosition", settings.TextPosition.ToString());
            writeSetting("imagePosition", settings.ImagePosition.ToString());
        }

        public override void init()
        {
            try
            {
                settings.Text = readSetting("text");
                settings.TextOpacity = int.Parse(readSetting("textOpacity"));
                settings.ImageOpacity = int.Parse(readSetting("imageOpacity"));
                settings.Shadow = Boolean.Parse(readSetting("shadow"));
                settings.Font = new Font(readSetting("fontFamily"), float.Parse(readSetting("fontSize")));
                settings.Font = new Font(settings.Font, (FontStyle)Enum.Parse(typeof(FontStyle), readSetting("fontStyle")));
                settings.Color = Color.FromArgb(int.Parse(readSetting("color")));
                settings.ShadowColor = Color.FromArgb(int.Parse(readSetting("shadowColor")));
                settings.TextPosition = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), readSetting("textPosition"));
                settings.ImagePosition = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), readSetting("imagePosition"));
            }
            catch (Exception)
            {
                // Any missing or unparsable value discards everything already read, so all
                // settings fall back to their defaults.
                settings = new WatermarkSettings();
            }
        }

        public override Bitmap[] run(PluginData data)
        {
            if (data.images == null || data.images.Length == 0)
                throw new ArgumentException();

            if (data.mode == PluginData.CaptureMode.Explicit)
            {
                WatermarkForm f = new WatermarkForm(settings, data.images[0]);
                f.ShowDialog();
                // Image is the stamped preview only after OK. After a cancel or close it is still
                // the original capture, which is kept unstamped.
                data.images[0] = (Bitmap)f.Image;
                f.Dispose();
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                WatermarkForm f = new WatermarkForm(settings, null);
                f.processImages(data.images, settings);
                Cursor.Current = Cursors.Default;
            }

            return data.images;
        }
       

        public override void setup()
        {
            // The property grid edits this shared settings object in place, so changes stay in
            // effect even if the dialog is cancelled.
            WatermarkForm f = new WatermarkForm(settings, null);
            f.ShowDialog();
            f.Dispose();
        }
    }

    
}
