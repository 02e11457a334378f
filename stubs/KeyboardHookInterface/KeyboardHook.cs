// Stand-in for the outside keyboard hook library KeyboardHookInterface (a system-wide Windows
// keyboard hook). No system-wide hook exists here: this one raises KeyboardEvent for the keys
// that the program's own windows receive, through an Application message filter.
using System;
using System.Windows.Forms;

namespace KeyboardHookInterface
{
    /// <summary>the keyboard messages the hook reports</summary>
    public enum KeyEvent
    {
        WM_KEYDOWN = 0x100,
        WM_KEYUP = 0x101,
        WM_SYSKEYDOWN = 0x104,
        WM_SYSKEYUP = 0x105
    }

    /// <summary>a key, by its virtual-key code</summary>
    public enum VirtualKey
    {
    }

    public class KeyboardHook : IMessageFilter, IDisposable
    {
        public delegate void KeyboardEventHandler(KeyEvent e, VirtualKey key);

        public event KeyboardEventHandler KeyboardEvent;

        public void install()
        {
            Application.AddMessageFilter(this);
        }

        public void Dispose()
        {
            Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (Enum.IsDefined(typeof(KeyEvent), m.Msg) && KeyboardEvent != null)
                KeyboardEvent((KeyEvent)m.Msg, (VirtualKey)(int)m.WParam);
            return false;
        }
    }
}
