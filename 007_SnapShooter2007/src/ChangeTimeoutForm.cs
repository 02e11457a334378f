using System.Windows.Forms;

namespace SnapShooter_2007
{
	public partial class ChangeTimeoutForm : Form
	{
		/// <summary>
		/// Stays the value passed in unless OK is clicked, so Cancel leaves it unchanged.
		/// </summary>
		public int timeout;

		public ChangeTimeoutForm(int timeout)
		{
			InitializeComponent();

			this.timeout = timeout;
			textTimeout.Text = timeout.ToString();
			textTimeout.Focus();
			textTimeout.SelectAll();
		}

		private void linkOK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Box text must parse as an int here.
			timeout = int.Parse(textTimeout.Text);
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
