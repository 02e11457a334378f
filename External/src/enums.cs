using System;

namespace External {
    /// <summary>
    /// Defines all capture formats
    /// </summary>
    public enum Format {
        Bmp, Gif, Png, Tif, Jpg
    }

    /// <summary>
    /// Defines all capture methods
    /// </summary>
    public enum CaptureMethod {
        Screen, Window
    }

    /// <summary>
    /// Defines all capture modes
    /// </summary>
    public enum CaptureMode {
        Normal, Automatic, Explicit
    }

    /// <summary>
    /// Defines all capture properties. Used to get a capture's properties by GetProperty(property)
    /// </summary>
    public enum CaptureProperty {
        /// <summary>
        /// Memory is a property key with no matching field in CaptureProperties.
        /// </summary>
        Format, Quality, Mode, Method,
        Hotkey, HotkeyModifiers, Name, Path,
        Memory, Size, Screen, Interval, ClientArea, Combine, Taskbar, Mouse,
        Clipboard
    }

    /// <summary>
    /// Defines a status for a plugin
    /// </summary>
    public enum Status {
        /// <summary>
        /// Ordered from inactive to working; numeric values are 0, 1, 2.
        /// </summary>
        Off, Error, Ok
    }

    /// <summary>
    /// Defines the existing extension types
    /// </summary>
    public enum ExtensionType {
        Plugin, Language
    }
}
