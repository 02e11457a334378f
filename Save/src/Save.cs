using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SSPlugin;
using Microsoft.Win32;

namespace Save
{
    [Guid("92092987-2b6b-400c-b013-46605236d7a9")]
    public class Save : SSPlugin.SnapShooterPlugin
    {
        /******************************************
        *           Constructors
        *******************************************/
        public Save()
            : base("Default", "", "Saves the images to disc", typeof(Save))
        {
        }

        public override void init()
        {
        }

        public override void setup()
        {
        }

        public override void exit()
        {
        }

        public override System.Drawing.Bitmap[] run(PluginData data)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog;
            Int32 i;
            string file;

            if (data.mode == PluginData.CaptureMode.Explicit)
            {
                try
                {
                    //Use the saving dialog
                    saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                    saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    // Overwriting is left to the user here, while the batch branch numbers names
                    // instead.
                    saveFileDialog.OverwritePrompt = true;
                    saveFileDialog.CreatePrompt = false;
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.Filter = "Jpeg (*.jpg)|*.jpg|Bmp (*.bmp)|*.bmp|Gif (*.gif)|*.gif|Png (*.png)|*.png|Tiff (*.tif)|*.tif";
                    // FilterIndex is 1-based and follows the order of entries in Filter, so the
                    // two must be changed together. A format outside these five leaves the
                    // dialog's default choice.
                    if (data.format == PluginData.Format.Jpg)
                        saveFileDialog.FilterIndex = 1;
                    else if (data.format == PluginData.Format.Bmp)
                        saveFileDialog.FilterIndex = 2;
                    else if (data.format == PluginData.Format.Gif)
                        saveFileDialog.FilterIndex = 3;
                    else if (data.format == PluginData.Format.Png)
                        saveFileDialog.FilterIndex = 4;
                    else if (data.format == PluginData.Format.Tif)
                        saveFileDialog.FilterIndex = 5;

                    saveFileDialog.FileName = data.name;
                    // Only the first image is saved, in the format of the chosen file's extension;
                    // a JPEG takes the image quality. On Cancel nothing is written, yet the images
                    // are still returned.
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string extension = Path.GetExtension(saveFileDialog.FileName);
                        data.images[0].Save(saveFileDialog.FileName, SSPlugin.ImageCompression.getImageCodec(extension), ImageFormat.Jpeg.Equals(SSPlugin.ImageCompression.getImageFormat(extension)) ? SSPlugin.ImageCompression.getJpegCompressionParameter(data.quality) : null);
                    }

                    return data.images;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                try
                {

                    for (i = 0; i < data.images.Length; i++)
                    {
                        // The extension is the format name lowercased, so Jpg gives ".jpg" and
                        // Tif gives ".tif", the same extensions the dialog offers.
                        file = data.path + "\\" + data.images[i].Tag + "." + data.format.ToString().ToLower();
                        file = checkOverwrite(file);
                        // The format comes from the capture setting rather than from the final
                        // file name, and a JPEG takes the image quality. The file is opened through
                        // File.Create, so the backslash path also works under Mono's MONO_IOMAP,
                        // which GDI+'s own file saving skips.
                        using (FileStream stream = File.Create(file))
                            data.images[i].Save(stream, SSPlugin.ImageCompression.getImageCodec(data.format.ToString()), data.format == PluginData.Format.Jpg ? SSPlugin.ImageCompression.getJpegCompressionParameter(data.quality) : null);
                    }
                    return data.images;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        /**************************************
        *  Helper functions
        ***************************************/
        /**
        *   Check for overwriting in case a file
        *   exist then add "(i) to the file.
        */
        public string checkOverwrite(string file)
        {
            try
            {
                string path;
                string extension;
                string baseName;
                string fileName;
                Int32 i;
                // Everything up to and including the last backslash is kept, so path ends in a
                // separator. With no backslash, LastIndexOf gives -1 and path is empty, so the
                // name is checked against the current directory.
                path = file.Substring(0, file.LastIndexOf('\\') + 1);
                extension = Path.GetExtension(file);
                baseName = Path.GetFileNameWithoutExtension(file);
                fileName = baseName + extension;
                i = 1;

                // Numbering starts at 1 and only the first free name is used. For "a.png" with
                // "a.png" and "a (1).png" taken, the result is "a (2).png".
                while (File.Exists(path + fileName))
                {
                    fileName = baseName + " (" + i + ")" + extension;
                    i++;
                }
                return path + fileName;
            }
            catch (Exception)
            {
                // A failure in building or probing the name reaches run's caller as it is.
                throw;
            }
        }
    }
}
