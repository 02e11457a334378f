using System;
using System.Drawing;
using System.Windows.Forms;

namespace External {
    /// <summary>
    /// This class defines a set of capture properties required for a launcher to initiate a capture
    /// </summary>
    public class CaptureProperties {
        /// <summary>
        /// Capture's output format 
        /// </summary>
        public Format format;
        /// <summary>
        /// Capture's mode (Normal, Automatic, Explicit)
        /// </summary>
        public CaptureMode captureMode;
        /// <summary>
        /// Capture's method (Screen, Window)
        /// </summary>
        public CaptureMethod captureMethod;
        /// <summary>
        /// Capture's hotkey key value
        /// </summary>
        public Hotkey hotkey;
        /// <summary>
        /// Capture's hotkey modifier values (Ctrl-, Alt-, etc)
        /// </summary>
        public HotkeyModifiers hotkeyMods;
        /// <summary>
        /// Capture's filename
        /// </summary>
        public string name;
        /// <summary>
        /// Capture's output directory
        /// </summary>
        public string path;
        /// <summary>
        /// Capture's compression rate
        /// </summary>
        public int quality;
        /// <summary>
        /// Capture's specific size
        /// </summary>
        public Size size;
        /// <summary>
        /// Array of screens involved in a capture
        /// </summary>
        public Screen[] screens;
        /// <summary>
        /// Index of screen if capture's mode is Explicit
        /// </summary>
        public int screen;
        /// <summary>
        /// Capture's interval time (Automatic mode)
        /// </summary>
        public TimeSpan interval;
        /// <summary>
        /// "Capture client area" if window is captured
        /// </summary>
        public bool clientArea;
        /// <summary>
        /// "Combine captured windows in the same output image" if captured window/screen is more than one
        /// </summary>
        public bool combine;
        /// <summary>
        /// "Capture taskbar" if the screen is captured
        /// </summary>
        public bool taskbar;
        /// <summary>
        /// "Capture mouse pointer"
        /// </summary>
        public bool mouse;
        /// <summary>
        /// "Copy captured image into clipboard"
        /// </summary>
        public bool clipboard;

        /// <summary>
        /// Only the modifiers get an instance; every other field keeps its default (null strings
        /// and array, zero quality and screen index, zero interval, all flags false, first enum
        /// value).
        /// </summary>
        public CaptureProperties() {
            // Both arguments are false, so a new capture starts with no hotkey modifiers selected.
            hotkeyMods = new HotkeyModifiers(false, false);
        }
    }
}
