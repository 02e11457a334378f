namespace External
{
    partial class AlertBoxForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertBoxForm));
            this.panelOK = new System.Windows.Forms.Panel();
            this.btnOKOK = new System.Windows.Forms.Button();
            this.panelOKCancel = new System.Windows.Forms.Panel();
            this.btnOKCancelCancel = new System.Windows.Forms.Button();
            this.btnOKCancelOK = new System.Windows.Forms.Button();
            this.panelYesNo = new System.Windows.Forms.Panel();
            this.btnYesNoNo = new System.Windows.Forms.Button();
            this.btnYesNoYes = new System.Windows.Forms.Button();
            this.panelYesNoCancel = new System.Windows.Forms.Panel();
            this.btnYesNoCancelCancel = new System.Windows.Forms.Button();
            this.btnYesNoCancelNo = new System.Windows.Forms.Button();
            this.btnYesNoCancelYes = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.panelOK.SuspendLayout();
            this.panelOKCancel.SuspendLayout();
            this.panelYesNo.SuspendLayout();
            this.panelYesNoCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelOK
            // 
            this.panelOK.BackColor = System.Drawing.Color.Lavender;
            this.panelOK.Controls.Add(this.btnOKOK);
            resources.ApplyResources(this.panelOK, "panelOK");
            this.panelOK.Name = "panelOK";
            // 
            // btnOKOK
            // 
            resources.ApplyResources(this.btnOKOK, "btnOKOK");
            this.btnOKOK.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOKOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOKOK.Name = "btnOKOK";
            this.btnOKOK.TabStop = false;
            this.btnOKOK.UseVisualStyleBackColor = true;
            // 
            // panelOKCancel
            // 
            this.panelOKCancel.BackColor = System.Drawing.Color.Lavender;
            this.panelOKCancel.Controls.Add(this.btnOKCancelCancel);
            this.panelOKCancel.Controls.Add(this.btnOKCancelOK);
            resources.ApplyResources(this.panelOKCancel, "panelOKCancel");
            this.panelOKCancel.Name = "panelOKCancel";
            // 
            // btnOKCancelCancel
            // 
            this.btnOKCancelCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOKCancelCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnOKCancelCancel, "btnOKCancelCancel");
            this.btnOKCancelCancel.Name = "btnOKCancelCancel";
            this.btnOKCancelCancel.TabStop = false;
            this.btnOKCancelCancel.UseVisualStyleBackColor = true;
            // 
            // btnOKCancelOK
            // 
            this.btnOKCancelOK.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOKCancelOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOKCancelOK, "btnOKCancelOK");
            this.btnOKCancelOK.Name = "btnOKCancelOK";
            this.btnOKCancelOK.TabStop = false;
            this.btnOKCancelOK.UseVisualStyleBackColor = true;
            // 
            // panelYesNo
            // 
            this.panelYesNo.BackColor = System.Drawing.Color.Lavender;
            this.panelYesNo.Controls.Add(this.btnYesNoNo);
            this.panelYesNo.Controls.Add(this.btnYesNoYes);
            resources.ApplyResources(this.panelYesNo, "panelYesNo");
            this.panelYesNo.Name = "panelYesNo";
            // 
            // btnYesNoNo
            // 
            this.btnYesNoNo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnYesNoNo.DialogResult = System.Windows.Forms.DialogResult.No;
            resources.ApplyResources(this.btnYesNoNo, "btnYesNoNo");
            this.btnYesNoNo.Name = "btnYesNoNo";
            this.btnYesNoNo.TabStop = false;
            this.btnYesNoNo.UseVisualStyleBackColor = true;
            // 
            // btnYesNoYes
            // 
            this.btnYesNoYes.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnYesNoYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            resources.ApplyResources(this.btnYesNoYes, "btnYesNoYes");
            this.btnYesNoYes.Name = "btnYesNoYes";
            this.btnYesNoYes.TabStop = false;
            this.btnYesNoYes.UseVisualStyleBackColor = true;
            // 
            // panelYesNoCancel
            // 
            this.panelYesNoCancel.BackColor = System.Drawing.Color.Lavender;
            this.panelYesNoCancel.Controls.Add(this.btnYesNoCancelCancel);
            this.panelYesNoCancel.Controls.Add(this.btnYesNoCancelNo);
            this.panelYesNoCancel.Controls.Add(this.btnYesNoCancelYes);
            resources.ApplyResources(this.panelYesNoCancel, "panelYesNoCancel");
            this.panelYesNoCancel.Name = "panelYesNoCancel";
            // 
            // btnYesNoCancelCancel
            // 
            this.btnYesNoCancelCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnYesNoCancelCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnYesNoCancelCancel, "btnYesNoCancelCancel");
            this.btnYesNoCancelCancel.Name = "btnYesNoCancelCancel";
            this.btnYesNoCancelCancel.TabStop = false;
            this.btnYesNoCancelCancel.UseVisualStyleBackColor = true;
            // 
            // btnYesNoCancelNo
            // 
            this.btnYesNoCancelNo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnYesNoCancelNo.DialogResult = System.Windows.Forms.DialogResult.No;
            resources.ApplyResources(this.btnYesNoCancelNo, "btnYesNoCancelNo");
            this.btnYesNoCancelNo.Name = "btnYesNoCancelNo";
            this.btnYesNoCancelNo.TabStop = false;
            this.btnYesNoCancelNo.UseVisualStyleBackColor = true;
            // 
            // btnYesNoCancelYes
            // 
            this.btnYesNoCancelYes.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnYesNoCancelYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            resources.ApplyResources(this.btnYesNoCancelYes, "btnYesNoCancelYes");
            this.btnYesNoCancelYes.Name = "btnYesNoCancelYes";
            this.btnYesNoCancelYes.TabStop = false;
            this.btnYesNoCancelYes.UseVisualStyleBackColor = true;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(133)))), ((int)(((byte)(194)))));
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.BackColor = System.Drawing.Color.Lavender;
            this.lblText.MaximumSize = new System.Drawing.Size(440, 265);
            this.lblText.Name = "lblText";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Lavender;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // picClose
            // 
            this.picClose.Image = global::External.Properties.Resources.close;
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.Name = "picClose";
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // AlertBoxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ControlBox = false;
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.panelYesNo);
            this.Controls.Add(this.panelOK);
            this.Controls.Add(this.panelOKCancel);
            this.Controls.Add(this.panelYesNoCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertBoxForm";
            this.ShowInTaskbar = false;
            this.panelOK.ResumeLayout(false);
            this.panelOKCancel.ResumeLayout(false);
            this.panelYesNo.ResumeLayout(false);
            this.panelYesNoCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel panelOK;
        public System.Windows.Forms.Panel panelOKCancel;
        public System.Windows.Forms.Button btnOKCancelCancel;
        public System.Windows.Forms.Button btnOKCancelOK;
        public System.Windows.Forms.Panel panelYesNo;
        public System.Windows.Forms.Panel panelYesNoCancel;
        public System.Windows.Forms.Label lblCaption;
        public System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Label lblText;
        public System.Windows.Forms.Button btnOKOK;
        public System.Windows.Forms.Button btnYesNoNo;
        public System.Windows.Forms.Button btnYesNoYes;
        public System.Windows.Forms.Button btnYesNoCancelCancel;
        public System.Windows.Forms.Button btnYesNoCancelNo;
        public System.Windows.Forms.Button btnYesNoCancelYes;
        public System.Windows.Forms.PictureBox picClose;
    }
}
