namespace SnapShooter_2007
{
	partial class ChangeTimeoutForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeTimeoutForm));
			this.linkOK = new System.Windows.Forms.LinkLabel();
			this.textTimeout = new External.NumberBox();
			this.labelInstructions = new System.Windows.Forms.Label();
			this.linkCancel = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// linkOK
			// 
			resources.ApplyResources(this.linkOK, "linkOK");
			this.linkOK.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.linkOK.LinkColor = System.Drawing.Color.Brown;
			this.linkOK.Name = "linkOK";
			this.linkOK.TabStop = true;
			this.linkOK.VisitedLinkColor = System.Drawing.Color.Brown;
			this.linkOK.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOK_LinkClicked);
			// 
			// textTimeout
			// 
			resources.ApplyResources(this.textTimeout, "textTimeout");
			this.textTimeout.Name = "textTimeout";
			// 
			// labelInstructions
			// 
			resources.ApplyResources(this.labelInstructions, "labelInstructions");
			this.labelInstructions.Name = "labelInstructions";
			// 
			// linkCancel
			// 
			resources.ApplyResources(this.linkCancel, "linkCancel");
			this.linkCancel.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.linkCancel.LinkColor = System.Drawing.Color.Brown;
			this.linkCancel.Name = "linkCancel";
			this.linkCancel.TabStop = true;
			this.linkCancel.VisitedLinkColor = System.Drawing.Color.Brown;
			this.linkCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCancel_LinkClicked);
			// 
			// ChangeTimeoutForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Lavender;
			this.Controls.Add(this.textTimeout);
			this.Controls.Add(this.labelInstructions);
			this.Controls.Add(this.linkCancel);
			this.Controls.Add(this.linkOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeTimeoutForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.LinkLabel linkOK;
		private External.NumberBox textTimeout;
		private System.Windows.Forms.Label labelInstructions;
		private System.Windows.Forms.LinkLabel linkCancel;
	}
}
