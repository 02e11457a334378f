using System;
using System.Drawing;
using System.Windows.Forms;

namespace External
{
    /// <summary>
    /// The dialog ErrorBox fills with an exception's type, description and resolution
    /// </summary>
    public class ErrorBoxForm : Form
    {
        public Label lblCaption;
        public Label lblCode;
        public Label lblCodeText;
        public Label lblDesc;
        public Label lblDescText;
        public Label lblRes;
        public Label lblResText;
        public PictureBox picIcon;
        public Button btnOK;

        public ErrorBoxForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.lblCode = new Label();
            this.lblCodeText = new Label();
            this.lblDesc = new Label();
            this.lblDescText = new Label();
            this.lblRes = new Label();
            this.lblResText = new Label();
            this.picIcon = new PictureBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new Point(60, 12);
            this.lblCaption.Size = new Size(370, 36);
            this.lblCaption.Name = "lblCaption";
            // 
            // picIcon
            // 
            this.picIcon.Image = global::External.Properties.Resources.icon_error;
            this.picIcon.Location = new Point(12, 12);
            this.picIcon.Size = new Size(36, 36);
            this.picIcon.Name = "picIcon";
            // 
            // lblCode, lblDesc, lblRes
            // 
            this.lblCode.Text = "Error:";
            this.lblCode.Location = new Point(12, 60);
            this.lblCode.Size = new Size(90, 20);
            this.lblDesc.Text = "Description:";
            this.lblDesc.Location = new Point(12, 84);
            this.lblDesc.Size = new Size(90, 20);
            this.lblRes.Text = "Resolution:";
            this.lblRes.Location = new Point(12, 148);
            this.lblRes.Size = new Size(90, 20);
            // 
            // lblCodeText, lblDescText, lblResText
            // 
            this.lblCodeText.Location = new Point(108, 60);
            this.lblCodeText.Size = new Size(322, 20);
            this.lblCodeText.Name = "lblCodeText";
            this.lblDescText.Location = new Point(108, 84);
            this.lblDescText.Size = new Size(322, 60);
            this.lblDescText.Name = "lblDescText";
            this.lblResText.Location = new Point(108, 148);
            this.lblResText.Size = new Size(322, 60);
            this.lblResText.Name = "lblResText";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(178, 216);
            this.btnOK.Size = new Size(86, 24);
            this.btnOK.Text = "OK";
            this.btnOK.Name = "btnOK";
            // 
            // ErrorBoxForm
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(442, 252);
            this.Controls.AddRange(new Control[] { this.lblCaption, this.picIcon, this.lblCode, this.lblCodeText, this.lblDesc, this.lblDescText, this.lblRes, this.lblResText, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ErrorBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SnapShooter 2007";
            this.ResumeLayout(false);
        }
    }
}
