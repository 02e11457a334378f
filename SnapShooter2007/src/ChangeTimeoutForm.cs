/*
 * Dialog that shows a timeout in a number box and hands an edited whole number back through the
 * public timeout field with DialogResult OK; on Cancel the field keeps the constructor's value.
 */
using System.Windows.Forms;

namespace SnapShooter_2007
{
	public partial class ChangeTimeoutForm : Form
	{
		public int timeout;

		public ChangeTimeoutForm(int timeout)
		{
			InitializeComponent();

			this.timeout = timeout;
			textTimeout.Text = timeout.ToString();
			textTimeout.Focus();
			// Selecting all lets typing replace the shown value.
			textTimeout.SelectAll();
		}

		private void linkOK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Box text that is no int is refused, and the dialog stays open.
			int value;
			if (!int.TryParse(textTimeout.Text, out value))
				return;
			timeout = value;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void linkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
