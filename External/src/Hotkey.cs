namespace External
{
    /// <summary>
    /// Defines the keys that can start a capture; each value is the key's virtual-key code
    /// </summary>
    public enum Hotkey
    {
        PrintScreen = 0x2C, Pause = 0x13, ScrollLock = 0x91,
        Insert = 0x2D, Home = 0x24, End = 0x23, PageUp = 0x21, PageDown = 0x22,
        F1 = 0x70, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12
    }
}
