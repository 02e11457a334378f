/*
 * Holds the Shift and Ctrl state of a hotkey and renders it as padded text: " Shift-Ctrl " when
 * both are set and a single space when neither is.
 */
namespace External
{
    public class HotkeyModifiers
    {
        public bool shift;
        public bool control;

        public HotkeyModifiers(bool shift, bool control)
        {
            this.shift = shift;
            this.control = control;
        }

        public override string ToString()
        {
            return this.shift ? (this.control ? " Shift-Ctrl " : " Shift ") : (this.control ? " Ctrl " : " ");
        }
    }
}
