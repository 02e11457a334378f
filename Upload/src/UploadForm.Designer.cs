namespace Upload
{
    partial class UploadForm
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
            this.listPresets = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkSavePass = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textUser = new System.Windows.Forms.TextBox();
            this.textPass = new System.Windows.Forms.TextBox();
            this.textURI = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkSSL = new System.Windows.Forms.CheckBox();
            this.checkPassive = new System.Windows.Forms.CheckBox();
            this.textPort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radioFTP = new System.Windows.Forms.RadioButton();
            this.radioHTTP = new System.Windows.Forms.RadioButton();
            this.checkReplaceName = new System.Windows.Forms.CheckBox();
            this.textVariables = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textPreset = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkReplaceExtension = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textRegex = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listPresets
            // 
            this.listPresets.BackColor = System.Drawing.Color.White;
            this.listPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listPresets.FormattingEnabled = true;
            this.listPresets.Location = new System.Drawing.Point(20, 20);
            this.listPresets.Name = "listPresets";
            this.listPresets.Size = new System.Drawing.Size(164, 21);
            this.listPresets.TabIndex = 0;
            this.listPresets.SelectedIndexChanged += new System.EventHandler(this.listPresets_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonRemove);
            this.groupBox1.Controls.Add(this.listPresets);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(205, 78);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Server preset";
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(65, 48);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 1;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpload.Location = new System.Drawing.Point(237, 25);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(75, 23);
            this.buttonUpload.TabIndex = 2;
            this.buttonUpload.Text = "Upload";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSettings.Location = new System.Drawing.Point(237, 59);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(75, 23);
            this.buttonSettings.TabIndex = 3;
            this.buttonSettings.Text = "Settings >";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkSavePass);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.textUser);
            this.groupBox2.Controls.Add(this.textPass);
            this.groupBox2.Controls.Add(this.textURI);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(13, 96);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(309, 97);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "URI";
            // 
            // checkSavePass
            // 
            this.checkSavePass.AutoSize = true;
            this.checkSavePass.Location = new System.Drawing.Point(104, 75);
            this.checkSavePass.Name = "checkSavePass";
            this.checkSavePass.Size = new System.Drawing.Size(159, 17);
            this.checkSavePass.TabIndex = 5;
            this.checkSavePass.Text = "Save password (encrypted)";
            this.checkSavePass.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "User/Pass:";
            // 
            // textUser
            // 
            this.textUser.BackColor = System.Drawing.Color.White;
            this.textUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textUser.Location = new System.Drawing.Point(79, 47);
            this.textUser.Name = "textUser";
            this.textUser.Size = new System.Drawing.Size(100, 21);
            this.textUser.TabIndex = 1;
            // 
            // textPass
            // 
            this.textPass.BackColor = System.Drawing.Color.White;
            this.textPass.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPass.Location = new System.Drawing.Point(183, 47);
            this.textPass.Name = "textPass";
            this.textPass.PasswordChar = '*';
            this.textPass.Size = new System.Drawing.Size(100, 21);
            this.textPass.TabIndex = 2;
            // 
            // textURI
            // 
            this.textURI.BackColor = System.Drawing.Color.White;
            this.textURI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textURI.Location = new System.Drawing.Point(79, 19);
            this.textURI.Name = "textURI";
            this.textURI.Size = new System.Drawing.Size(204, 21);
            this.textURI.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "URI:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkSSL);
            this.groupBox4.Controls.Add(this.checkPassive);
            this.groupBox4.Controls.Add(this.textPort);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.radioFTP);
            this.groupBox4.Controls.Add(this.radioHTTP);
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(13, 199);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(309, 69);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Type";
            // 
            // checkSSL
            // 
            this.checkSSL.AutoSize = true;
            this.checkSSL.Location = new System.Drawing.Point(90, 41);
            this.checkSSL.Name = "checkSSL";
            this.checkSSL.Size = new System.Drawing.Size(118, 17);
            this.checkSSL.TabIndex = 3;
            this.checkSSL.Text = "Use SSL encryption";
            this.checkSSL.UseVisualStyleBackColor = true;
            // 
            // checkPassive
            // 
            this.checkPassive.AutoSize = true;
            this.checkPassive.Location = new System.Drawing.Point(90, 22);
            this.checkPassive.Name = "checkPassive";
            this.checkPassive.Size = new System.Drawing.Size(112, 17);
            this.checkPassive.TabIndex = 2;
            this.checkPassive.Text = "Use passive mode";
            this.checkPassive.UseVisualStyleBackColor = true;
            // 
            // textPort
            // 
            this.textPort.BackColor = System.Drawing.Color.White;
            this.textPort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPort.Location = new System.Drawing.Point(250, 29);
            this.textPort.Name = "textPort";
            this.textPort.Size = new System.Drawing.Size(35, 21);
            this.textPort.TabIndex = 4;
            this.textPort.Text = "80";
            this.textPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(216, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Port:";
            // 
            // radioFTP
            // 
            this.radioFTP.AutoSize = true;
            this.radioFTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioFTP.Location = new System.Drawing.Point(24, 40);
            this.radioFTP.Name = "radioFTP";
            this.radioFTP.Size = new System.Drawing.Size(43, 17);
            this.radioFTP.TabIndex = 1;
            this.radioFTP.TabStop = true;
            this.radioFTP.Text = "FTP";
            this.radioFTP.UseVisualStyleBackColor = true;
            this.radioFTP.CheckedChanged += new System.EventHandler(this.radioFTP_CheckedChanged);
            // 
            // radioHTTP
            // 
            this.radioHTTP.AutoSize = true;
            this.radioHTTP.Checked = true;
            this.radioHTTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioHTTP.Location = new System.Drawing.Point(24, 21);
            this.radioHTTP.Name = "radioHTTP";
            this.radioHTTP.Size = new System.Drawing.Size(50, 17);
            this.radioHTTP.TabIndex = 0;
            this.radioHTTP.TabStop = true;
            this.radioHTTP.Text = "HTTP";
            this.radioHTTP.UseVisualStyleBackColor = true;
            // 
            // checkReplaceName
            // 
            this.checkReplaceName.AutoSize = true;
            this.checkReplaceName.Location = new System.Drawing.Point(18, 116);
            this.checkReplaceName.Name = "checkReplaceName";
            this.checkReplaceName.Size = new System.Drawing.Size(157, 17);
            this.checkReplaceName.TabIndex = 1;
            this.checkReplaceName.Text = "Replace ¤ with image name";
            this.checkReplaceName.UseVisualStyleBackColor = true;
            // 
            // textVariables
            // 
            this.textVariables.BackColor = System.Drawing.Color.White;
            this.textVariables.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textVariables.Location = new System.Drawing.Point(18, 39);
            this.textVariables.Name = "textVariables";
            this.textVariables.Size = new System.Drawing.Size(276, 21);
            this.textVariables.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.Location = new System.Drawing.Point(52, 451);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 23);
            this.buttonSave.TabIndex = 7;
            this.buttonSave.Text = "Save preset";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // textPreset
            // 
            this.textPreset.BackColor = System.Drawing.Color.White;
            this.textPreset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPreset.Location = new System.Drawing.Point(148, 452);
            this.textPreset.Name = "textPreset";
            this.textPreset.Size = new System.Drawing.Size(135, 21);
            this.textPreset.TabIndex = 7;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkReplaceExtension);
            this.groupBox5.Controls.Add(this.checkReplaceName);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.textVariables);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.textRegex);
            this.groupBox5.Location = new System.Drawing.Point(13, 274);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(309, 164);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Advanced";
            // 
            // checkReplaceExtension
            // 
            this.checkReplaceExtension.AutoSize = true;
            this.checkReplaceExtension.Location = new System.Drawing.Point(18, 136);
            this.checkReplaceExtension.Name = "checkReplaceExtension";
            this.checkReplaceExtension.Size = new System.Drawing.Size(177, 17);
            this.checkReplaceExtension.TabIndex = 5;
            this.checkReplaceExtension.Text = "Replace ~ with image extension";
            this.checkReplaceExtension.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Script variables:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(207, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Regex to match a string in the result string:";
            // 
            // textRegex
            // 
            this.textRegex.BackColor = System.Drawing.Color.White;
            this.textRegex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textRegex.Location = new System.Drawing.Point(18, 86);
            this.textRegex.Name = "textRegex";
            this.textRegex.Size = new System.Drawing.Size(276, 21);
            this.textRegex.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.BackColor = System.Drawing.Color.Lavender;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 477);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(334, 20);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 15);
            // 
            // UploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(334, 497);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textPreset);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.buttonUpload);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload plugin";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox listPresets;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonUpload;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textPass;
        private System.Windows.Forms.TextBox textURI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textUser;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioFTP;
        private System.Windows.Forms.RadioButton radioHTTP;
        private System.Windows.Forms.TextBox textVariables;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textPreset;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.CheckBox checkReplaceName;
        private System.Windows.Forms.CheckBox checkSSL;
        private System.Windows.Forms.CheckBox checkPassive;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textRegex;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkReplaceExtension;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.CheckBox checkSavePass;
    }
}
