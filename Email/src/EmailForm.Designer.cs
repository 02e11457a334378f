namespace Email
{
    partial class EmailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listPresets = new System.Windows.Forms.ComboBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textHost = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textUser = new System.Windows.Forms.TextBox();
            this.textPass = new System.Windows.Forms.TextBox();
            this.checkSSL = new System.Windows.Forms.CheckBox();
            this.checkSavePass = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textFromAddress = new System.Windows.Forms.TextBox();
            this.textFromName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textTo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textSubject = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textMessage = new System.Windows.Forms.TextBox();
            this.checkReplaceName = new System.Windows.Forms.CheckBox();
            this.checkReplaceExtension = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textPreset = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listPresets);
            this.groupBox1.Controls.Add(this.buttonRemove);
            this.groupBox1.Location = new System.Drawing.Point(12, 11);
            this.groupBox1.Size = new System.Drawing.Size(205, 78);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mail preset";
            this.groupBox1.Name = "groupBox1";
            // 
            // listPresets
            // 
            this.listPresets.BackColor = System.Drawing.Color.White;
            this.listPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listPresets.Location = new System.Drawing.Point(20, 20);
            this.listPresets.Size = new System.Drawing.Size(164, 21);
            this.listPresets.TabIndex = 0;
            this.listPresets.Name = "listPresets";
            this.listPresets.SelectedIndexChanged += new System.EventHandler(this.listPresets_SelectedIndexChanged);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(65, 48);
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 1;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSend.Location = new System.Drawing.Point(237, 25);
            this.buttonSend.Size = new System.Drawing.Size(75, 23);
            this.buttonSend.TabIndex = 2;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new System.Drawing.Point(237, 59);
            this.buttonSettings.Size = new System.Drawing.Size(75, 23);
            this.buttonSettings.TabIndex = 3;
            this.buttonSettings.Text = "Settings >";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.textHost);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textPort);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textUser);
            this.groupBox2.Controls.Add(this.textPass);
            this.groupBox2.Controls.Add(this.checkSSL);
            this.groupBox2.Controls.Add(this.checkSavePass);
            this.groupBox2.Location = new System.Drawing.Point(13, 96);
            this.groupBox2.Size = new System.Drawing.Size(309, 97);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Server";
            this.groupBox2.Name = "groupBox2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 22);
            this.label1.TabIndex = 5;
            this.label1.Text = "Host:";
            this.label1.Name = "label1";
            // 
            // textHost
            // 
            this.textHost.BackColor = System.Drawing.Color.White;
            this.textHost.Location = new System.Drawing.Point(79, 19);
            this.textHost.Size = new System.Drawing.Size(140, 21);
            this.textHost.TabIndex = 0;
            this.textHost.Name = "textHost";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(222, 22);
            this.label2.TabIndex = 6;
            this.label2.Text = "Port:";
            this.label2.Name = "label2";
            // 
            // textPort
            // 
            this.textPort.BackColor = System.Drawing.Color.White;
            this.textPort.Location = new System.Drawing.Point(253, 19);
            this.textPort.Size = new System.Drawing.Size(40, 21);
            this.textPort.TabIndex = 1;
            this.textPort.Text = "25";
            this.textPort.Name = "textPort";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 50);
            this.label3.TabIndex = 7;
            this.label3.Text = "User/Pass:";
            this.label3.Name = "label3";
            // 
            // textUser
            // 
            this.textUser.BackColor = System.Drawing.Color.White;
            this.textUser.Location = new System.Drawing.Point(79, 47);
            this.textUser.Size = new System.Drawing.Size(100, 21);
            this.textUser.TabIndex = 2;
            this.textUser.Name = "textUser";
            // 
            // textPass
            // 
            this.textPass.BackColor = System.Drawing.Color.White;
            this.textPass.Location = new System.Drawing.Point(183, 47);
            this.textPass.Size = new System.Drawing.Size(110, 21);
            this.textPass.TabIndex = 3;
            this.textPass.PasswordChar = '*';
            this.textPass.Name = "textPass";
            // 
            // checkSSL
            // 
            this.checkSSL.AutoSize = true;
            this.checkSSL.Location = new System.Drawing.Point(18, 75);
            this.checkSSL.TabIndex = 4;
            this.checkSSL.Text = "Use SSL";
            this.checkSSL.UseVisualStyleBackColor = true;
            this.checkSSL.Name = "checkSSL";
            // 
            // checkSavePass
            // 
            this.checkSavePass.AutoSize = true;
            this.checkSavePass.Location = new System.Drawing.Point(104, 75);
            this.checkSavePass.TabIndex = 5;
            this.checkSavePass.Text = "Save password (encrypted)";
            this.checkSavePass.UseVisualStyleBackColor = true;
            this.checkSavePass.Name = "checkSavePass";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textFromAddress);
            this.groupBox3.Controls.Add(this.textFromName);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.textTo);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.textSubject);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.textMessage);
            this.groupBox3.Controls.Add(this.checkReplaceName);
            this.groupBox3.Controls.Add(this.checkReplaceExtension);
            this.groupBox3.Location = new System.Drawing.Point(13, 199);
            this.groupBox3.Size = new System.Drawing.Size(309, 239);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Mail";
            this.groupBox3.Name = "groupBox3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 22);
            this.label4.TabIndex = 8;
            this.label4.Text = "From:";
            this.label4.Name = "label4";
            // 
            // textFromAddress
            // 
            this.textFromAddress.BackColor = System.Drawing.Color.White;
            this.textFromAddress.Location = new System.Drawing.Point(79, 19);
            this.textFromAddress.Size = new System.Drawing.Size(110, 21);
            this.textFromAddress.TabIndex = 0;
            this.textFromAddress.Name = "textFromAddress";
            // 
            // textFromName
            // 
            this.textFromName.BackColor = System.Drawing.Color.White;
            this.textFromName.Location = new System.Drawing.Point(193, 19);
            this.textFromName.Size = new System.Drawing.Size(100, 21);
            this.textFromName.TabIndex = 1;
            this.textFromName.Name = "textFromName";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 50);
            this.label5.TabIndex = 9;
            this.label5.Text = "To:";
            this.label5.Name = "label5";
            // 
            // textTo
            // 
            this.textTo.BackColor = System.Drawing.Color.White;
            this.textTo.Location = new System.Drawing.Point(79, 47);
            this.textTo.Size = new System.Drawing.Size(214, 21);
            this.textTo.TabIndex = 2;
            this.textTo.Name = "textTo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 78);
            this.label6.TabIndex = 10;
            this.label6.Text = "Subject:";
            this.label6.Name = "label6";
            // 
            // textSubject
            // 
            this.textSubject.BackColor = System.Drawing.Color.White;
            this.textSubject.Location = new System.Drawing.Point(79, 75);
            this.textSubject.Size = new System.Drawing.Size(214, 21);
            this.textSubject.TabIndex = 3;
            this.textSubject.Name = "textSubject";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 106);
            this.label7.TabIndex = 11;
            this.label7.Text = "Message:";
            this.label7.Name = "label7";
            // 
            // textMessage
            // 
            this.textMessage.BackColor = System.Drawing.Color.White;
            this.textMessage.Location = new System.Drawing.Point(79, 103);
            this.textMessage.Multiline = true;
            this.textMessage.Size = new System.Drawing.Size(214, 78);
            this.textMessage.TabIndex = 4;
            this.textMessage.Name = "textMessage";
            // 
            // checkReplaceName
            // 
            this.checkReplaceName.AutoSize = true;
            this.checkReplaceName.Checked = true;
            this.checkReplaceName.Location = new System.Drawing.Point(18, 190);
            this.checkReplaceName.TabIndex = 5;
            this.checkReplaceName.Text = "Replace ¤ with image name";
            this.checkReplaceName.UseVisualStyleBackColor = true;
            this.checkReplaceName.Name = "checkReplaceName";
            // 
            // checkReplaceExtension
            // 
            this.checkReplaceExtension.AutoSize = true;
            this.checkReplaceExtension.Checked = true;
            this.checkReplaceExtension.Location = new System.Drawing.Point(18, 212);
            this.checkReplaceExtension.TabIndex = 6;
            this.checkReplaceExtension.Text = "Replace ~ with image extension";
            this.checkReplaceExtension.UseVisualStyleBackColor = true;
            this.checkReplaceExtension.Name = "checkReplaceExtension";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(52, 451);
            this.buttonSave.Size = new System.Drawing.Size(90, 23);
            this.buttonSave.TabIndex = 7;
            this.buttonSave.Text = "Save preset";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // textPreset
            // 
            this.textPreset.BackColor = System.Drawing.Color.White;
            this.textPreset.Location = new System.Drawing.Point(148, 452);
            this.textPreset.Size = new System.Drawing.Size(135, 21);
            this.textPreset.TabIndex = 8;
            this.textPreset.Name = "textPreset";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.Color.Lavender;
            this.statusStrip1.Location = new System.Drawing.Point(0, 477);
            this.statusStrip1.Size = new System.Drawing.Size(334, 20);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 15);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // EmailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(334, 497);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.textPreset);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email plugin";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox listPresets;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textHost;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textUser;
        private System.Windows.Forms.TextBox textPass;
        private System.Windows.Forms.CheckBox checkSSL;
        private System.Windows.Forms.CheckBox checkSavePass;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textFromAddress;
        private System.Windows.Forms.TextBox textFromName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textTo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textSubject;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textMessage;
        private System.Windows.Forms.CheckBox checkReplaceName;
        private System.Windows.Forms.CheckBox checkReplaceExtension;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textPreset;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
