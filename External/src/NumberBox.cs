using System.Windows.Forms;

namespace External
{
    /// <summary>
    /// A text box that takes digits only
    /// </summary>
    public class NumberBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            base.OnKeyPress(e);
        }
    }
}
