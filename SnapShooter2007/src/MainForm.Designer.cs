namespace SnapShooter_2007
{
	partial class MainForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.picMinimize = new System.Windows.Forms.PictureBox();
			this.picClose = new System.Windows.Forms.PictureBox();
			this.picHeader = new System.Windows.Forms.PictureBox();
			this.labelHeaderVersion = new System.Windows.Forms.Label();
			this.picCurrentPage = new System.Windows.Forms.PictureBox();
			this.picStartHouse = new External.PictureButton();
			this.picImageSettings = new External.PictureButton();
			this.picCaptureSettings = new External.PictureButton();
			this.picProgramSettings = new External.PictureButton();
			this.picAutoUpdate = new External.PictureButton();
			this.linkPlugins = new System.Windows.Forms.LinkLabel();
			this.linkExplicit = new System.Windows.Forms.LinkLabel();
			this.picHelp = new External.PictureButton();
			this.picAbout = new External.PictureButton();
			this.labelStatusTitle = new System.Windows.Forms.Label();
			this.picStatus = new System.Windows.Forms.PictureBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.picLink = new System.Windows.Forms.PictureBox();
			this.linkSaveSettings = new System.Windows.Forms.LinkLabel();
			this.panelStartPage = new System.Windows.Forms.Panel();
			this.picDownloadSmall = new System.Windows.Forms.PictureBox();
			this.linkDownloadPlugins = new System.Windows.Forms.LinkLabel();
			this.linkDownloadLanguages = new System.Windows.Forms.LinkLabel();
			this.picReportSmall = new System.Windows.Forms.PictureBox();
			this.linkReportBug = new System.Windows.Forms.LinkLabel();
			this.linkSendEmail = new System.Windows.Forms.LinkLabel();
			this.picStatsSmall = new System.Windows.Forms.PictureBox();
			this.linkStats = new System.Windows.Forms.LinkLabel();
			this.panelDownloadPlugins = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelDownloadPluginsHeading = new System.Windows.Forms.Label();
			this.panelPluginListView = new System.Windows.Forms.FlowLayoutPanel();
			this.linkRefreshPlugins = new System.Windows.Forms.LinkLabel();
			this.linkDownloadPlugin = new System.Windows.Forms.LinkLabel();
			this.linkInstallPlugin = new System.Windows.Forms.LinkLabel();
			this.progressInstallPlugin = new System.Windows.Forms.ProgressBar();
			this.labelInstallPluginProgress = new System.Windows.Forms.Label();
			this.panelDownloadLanguages = new System.Windows.Forms.Panel();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.labelDownloadLanguagesHeading = new System.Windows.Forms.Label();
			this.panelLanguageListView = new System.Windows.Forms.FlowLayoutPanel();
			this.linkRefreshLanguages = new System.Windows.Forms.LinkLabel();
			this.linkDownloadLanguage = new System.Windows.Forms.LinkLabel();
			this.linkInstallLanguage = new System.Windows.Forms.LinkLabel();
			this.progressInstallLanguage = new System.Windows.Forms.ProgressBar();
			this.labelInstallLanguageProgress = new System.Windows.Forms.Label();
			this.panelReportBug = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelReportBugHeading = new System.Windows.Forms.Label();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.textBugName = new System.Windows.Forms.TextBox();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.textReportBugSubmitter = new System.Windows.Forms.TextBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.textBugSymptoms = new System.Windows.Forms.TextBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.textBugSolution = new System.Windows.Forms.TextBox();
			this.checkReportBugSendInfo = new System.Windows.Forms.CheckBox();
			this.linkReportBugSend = new System.Windows.Forms.LinkLabel();
			this.linkReportBugGotoList = new System.Windows.Forms.LinkLabel();
			this.progressBug = new System.Windows.Forms.ProgressBar();
			this.panelReportEmail = new System.Windows.Forms.Panel();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.labelReportEmailHeading = new System.Windows.Forms.Label();
			this.textReportEmailSubject = new System.Windows.Forms.TextBox();
			this.textReportEmailReplyTo = new System.Windows.Forms.TextBox();
			this.textReportEmailBody = new System.Windows.Forms.TextBox();
			this.linkReportEmailSend = new System.Windows.Forms.LinkLabel();
			this.progressEmail = new System.Windows.Forms.ProgressBar();
			this.panelStats = new System.Windows.Forms.Panel();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.labelStatisticsHeading = new System.Windows.Forms.Label();
			this.barChartPanel1 = new External.BarChartPanel();
			this.linkStatsResetCounters = new System.Windows.Forms.LinkLabel();
			this.panelImageSettings = new System.Windows.Forms.Panel();
			this.groupFormat = new System.Windows.Forms.GroupBox();
			this.labelQuality = new System.Windows.Forms.Label();
			this.trackQuality = new System.Windows.Forms.TrackBar();
			this.labelQualityValue = new System.Windows.Forms.Label();
			this.radioBMP = new System.Windows.Forms.RadioButton();
			this.radioGIF = new System.Windows.Forms.RadioButton();
			this.radioPNG = new System.Windows.Forms.RadioButton();
			this.radioTIFF = new System.Windows.Forms.RadioButton();
			this.radioJPG = new System.Windows.Forms.RadioButton();
			this.groupSize = new System.Windows.Forms.GroupBox();
			this.textWidth = new External.NumberBox();
			this.labelX = new System.Windows.Forms.Label();
			this.textHeight = new External.NumberBox();
			this.groupName = new System.Windows.Forms.GroupBox();
			this.textName = new External.FilenameBox();
			this.linkUserVariables = new System.Windows.Forms.LinkLabel();
			this.groupFolder = new System.Windows.Forms.GroupBox();
			this.textFolder = new System.Windows.Forms.TextBox();
			this.picBrowse = new External.PictureButton();
			this.labelFreeSpace = new System.Windows.Forms.Label();
			this.labelFreeSpaceText = new System.Windows.Forms.Label();
			this.panelCaptureSettings = new System.Windows.Forms.Panel();
			this.groupHotkey = new System.Windows.Forms.GroupBox();
			this.listHotkeys = new System.Windows.Forms.ComboBox();
			this.picLinkHotkey = new System.Windows.Forms.PictureBox();
			this.checkShift = new System.Windows.Forms.CheckBox();
			this.checkCtrl = new System.Windows.Forms.CheckBox();
			this.groupMode = new System.Windows.Forms.GroupBox();
			this.radioCaptureNormal = new System.Windows.Forms.RadioButton();
			this.radioCaptureExplicit = new System.Windows.Forms.RadioButton();
			this.radioCaptureAutomatic = new System.Windows.Forms.RadioButton();
			this.lblEvery = new System.Windows.Forms.Label();
			this.numInterval = new System.Windows.Forms.NumericUpDown();
			this.listInterval = new System.Windows.Forms.ComboBox();
			this.groupMethod = new System.Windows.Forms.GroupBox();
			this.listScreens = new System.Windows.Forms.ComboBox();
			this.radioCaptureScreen = new System.Windows.Forms.RadioButton();
			this.checkCombine = new System.Windows.Forms.CheckBox();
			this.checkCaptureTaskbar = new System.Windows.Forms.CheckBox();
			this.radioCaptureWindow = new System.Windows.Forms.RadioButton();
			this.checkCaptureClientArea = new System.Windows.Forms.CheckBox();
			this.checkMousePointer = new System.Windows.Forms.CheckBox();
			this.checkClipboard = new System.Windows.Forms.CheckBox();
			this.panelProgramSettings = new System.Windows.Forms.Panel();
			this.groupBehavior = new System.Windows.Forms.GroupBox();
			this.checkMinimizeToTray = new System.Windows.Forms.CheckBox();
			this.checkStartOnWindowsStart = new System.Windows.Forms.CheckBox();
			this.checkToolTips = new System.Windows.Forms.CheckBox();
			this.checkSilentPlugins = new System.Windows.Forms.CheckBox();
			this.checkPredictSize = new System.Windows.Forms.CheckBox();
			this.checkUseOnlineHelp = new System.Windows.Forms.CheckBox();
			this.groupLanguage = new System.Windows.Forms.GroupBox();
			this.listLanguages = new System.Windows.Forms.ComboBox();
			this.linkGetMoreLanguages = new System.Windows.Forms.LinkLabel();
			this.groupDebug = new System.Windows.Forms.GroupBox();
			this.checkDisableLog = new System.Windows.Forms.CheckBox();
			this.linkResetDefaults = new System.Windows.Forms.LinkLabel();
			this.panelUpdates = new System.Windows.Forms.Panel();
			this.groupUpdating = new System.Windows.Forms.GroupBox();
			this.labelCurrentVersionNumber = new System.Windows.Forms.Label();
			this.linkCheckUpdates = new System.Windows.Forms.LinkLabel();
			this.checkUpdateOnStart = new System.Windows.Forms.CheckBox();
			this.labelApplicationServer = new System.Windows.Forms.Label();
			this.listApplicationServers = new System.Windows.Forms.ComboBox();
			this.groupDownload = new System.Windows.Forms.GroupBox();
			this.panelUpdateProgress = new System.Windows.Forms.Panel();
			this.labelUpdateStatus = new System.Windows.Forms.Label();
			this.progressUpdates = new System.Windows.Forms.ProgressBar();
			this.labelUpdatePercentage = new System.Windows.Forms.Label();
			this.panelPlugins = new System.Windows.Forms.Panel();
			this.labelPluginInstructions = new System.Windows.Forms.Label();
			this.listPlugins = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnVersion = new System.Windows.Forms.ColumnHeader();
			this.columnFile = new System.Windows.Forms.ColumnHeader();
			this.columnAuthor = new System.Windows.Forms.ColumnHeader();
			this.columnDescription = new System.Windows.Forms.ColumnHeader();
			this.columnContact = new System.Windows.Forms.ColumnHeader();
			this.picArrowUp = new System.Windows.Forms.PictureBox();
			this.picArrowDown = new System.Windows.Forms.PictureBox();
			this.panelExplicit = new System.Windows.Forms.Panel();
			this.groupPreview = new System.Windows.Forms.GroupBox();
			this.picPreview = new External.ImagePreviewer();
			this.picPreviewUp = new External.PictureButton();
			this.labelExplicitNumber = new System.Windows.Forms.Label();
			this.picPreviewDown = new External.PictureButton();
			this.picPreviewRemove = new External.PictureButton();
			this.picPreviewUndo = new External.PictureButton();
			this.picPreviewZoom = new External.PictureButton();
			this.picPreviewSave = new External.PictureButton();
			this.picPreviewPrint = new External.PictureButton();
			this.picPreviewGrayscale = new External.PictureButton();
			this.picPreviewWatermark = new External.PictureButton();
			this.labelPreviewDiscSize = new System.Windows.Forms.Label();
			this.propParameters = new System.Windows.Forms.PropertyGrid();
			this.linkRemoveAll = new System.Windows.Forms.LinkLabel();
			this.linkShowUserVariables = new System.Windows.Forms.LinkLabel();
			this.labelHeaderBg = new System.Windows.Forms.Label();
			this.picBottomFrame = new System.Windows.Forms.PictureBox();
			this.picTitleBar = new System.Windows.Forms.PictureBox();
			this.picSideFrameTop = new System.Windows.Forms.PictureBox();
			this.picSideFrameBottom = new System.Windows.Forms.PictureBox();
			this.picSideFrameLeft = new System.Windows.Forms.PictureBox();
			this.picSideFrameRight = new System.Windows.Forms.PictureBox();
			this.tipDesc = new System.Windows.Forms.ToolTip(this.components);
			this.menuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTrayIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.menuItemNoPlugins = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemPlaceInClipboard = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlugins = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemShowSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemChangeTimeout = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPluginSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripStatusLabelMode = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelQueue = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1.SuspendLayout();
			this.panelStartPage.SuspendLayout();
			this.panelDownloadPlugins.SuspendLayout();
			this.panelPluginListView.SuspendLayout();
			this.panelDownloadLanguages.SuspendLayout();
			this.panelLanguageListView.SuspendLayout();
			this.panelReportBug.SuspendLayout();
			this.panelReportEmail.SuspendLayout();
			this.panelStats.SuspendLayout();
			this.panelImageSettings.SuspendLayout();
			this.groupFormat.SuspendLayout();
			this.groupSize.SuspendLayout();
			this.groupName.SuspendLayout();
			this.groupFolder.SuspendLayout();
			this.panelCaptureSettings.SuspendLayout();
			this.groupHotkey.SuspendLayout();
			this.groupMode.SuspendLayout();
			this.groupMethod.SuspendLayout();
			this.panelProgramSettings.SuspendLayout();
			this.groupBehavior.SuspendLayout();
			this.groupLanguage.SuspendLayout();
			this.groupDebug.SuspendLayout();
			this.panelUpdates.SuspendLayout();
			this.groupUpdating.SuspendLayout();
			this.groupDownload.SuspendLayout();
			this.panelUpdateProgress.SuspendLayout();
			this.panelPlugins.SuspendLayout();
			this.panelExplicit.SuspendLayout();
			this.groupPreview.SuspendLayout();
			this.menuTrayIcon.SuspendLayout();
			this.menuPlugins.SuspendLayout();
			this.menuPluginSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackQuality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// picLogo
			// 
			this.picLogo.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picLogo.Location = new System.Drawing.Point(2, 2);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(18, 18);
			// 
			// picMinimize
			// 
			this.picMinimize.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picMinimize.Location = new System.Drawing.Point(578, 3);
			this.picMinimize.Name = "picMinimize";
			this.picMinimize.Size = new System.Drawing.Size(16, 16);
			this.picMinimize.Click += new System.EventHandler(this.picMinimize_Click);
			// 
			// picClose
			// 
			this.picClose.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picClose.Location = new System.Drawing.Point(598, 3);
			this.picClose.Name = "picClose";
			this.picClose.Size = new System.Drawing.Size(16, 16);
			this.picClose.Click += new System.EventHandler(this.picClose_Click);
			// 
			// picHeader
			// 
			this.picHeader.Location = new System.Drawing.Point(8, 26);
			this.picHeader.Name = "picHeader";
			this.picHeader.Size = new System.Drawing.Size(200, 32);
			// 
			// labelHeaderVersion
			// 
			this.labelHeaderVersion.AutoSize = true;
			this.labelHeaderVersion.BackColor = System.Drawing.Color.White;
			this.labelHeaderVersion.Location = new System.Drawing.Point(560, 44);
			this.labelHeaderVersion.Name = "labelHeaderVersion";
			// 
			// picCurrentPage
			// 
			this.picCurrentPage.Location = new System.Drawing.Point(150, 68);
			this.picCurrentPage.Name = "picCurrentPage";
			this.picCurrentPage.Size = new System.Drawing.Size(300, 22);
			// 
			// picStartHouse
			// 
			this.picStartHouse.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picStartHouse.Location = new System.Drawing.Point(8, 70);
			this.picStartHouse.Name = "picStartHouse";
			this.picStartHouse.Size = new System.Drawing.Size(130, 22);
			this.picStartHouse.Click += new System.EventHandler(this.page_Click);
			// 
			// picImageSettings
			// 
			this.picImageSettings.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picImageSettings.Location = new System.Drawing.Point(8, 96);
			this.picImageSettings.Name = "picImageSettings";
			this.picImageSettings.Size = new System.Drawing.Size(130, 22);
			this.picImageSettings.Click += new System.EventHandler(this.page_Click);
			// 
			// picCaptureSettings
			// 
			this.picCaptureSettings.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picCaptureSettings.Location = new System.Drawing.Point(8, 122);
			this.picCaptureSettings.Name = "picCaptureSettings";
			this.picCaptureSettings.Size = new System.Drawing.Size(130, 22);
			this.picCaptureSettings.Click += new System.EventHandler(this.page_Click);
			// 
			// picProgramSettings
			// 
			this.picProgramSettings.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picProgramSettings.Location = new System.Drawing.Point(8, 148);
			this.picProgramSettings.Name = "picProgramSettings";
			this.picProgramSettings.Size = new System.Drawing.Size(130, 22);
			this.picProgramSettings.Click += new System.EventHandler(this.page_Click);
			// 
			// picAutoUpdate
			// 
			this.picAutoUpdate.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picAutoUpdate.Location = new System.Drawing.Point(8, 174);
			this.picAutoUpdate.Name = "picAutoUpdate";
			this.picAutoUpdate.Size = new System.Drawing.Size(130, 22);
			this.picAutoUpdate.Click += new System.EventHandler(this.page_Click);
			// 
			// linkPlugins
			// 
			this.linkPlugins.AutoSize = true;
			this.linkPlugins.Location = new System.Drawing.Point(8, 204);
			this.linkPlugins.Name = "linkPlugins";
			this.linkPlugins.TabIndex = 0;
			this.linkPlugins.Text = "Plugins";
			this.linkPlugins.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.page_Click);
			// 
			// linkExplicit
			// 
			this.linkExplicit.AutoSize = true;
			this.linkExplicit.Location = new System.Drawing.Point(8, 224);
			this.linkExplicit.Name = "linkExplicit";
			this.linkExplicit.TabIndex = 1;
			this.linkExplicit.Text = "Explicit capture";
			this.linkExplicit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.page_Click);
			// 
			// picHelp
			// 
			this.picHelp.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picHelp.Location = new System.Drawing.Point(8, 250);
			this.picHelp.Name = "picHelp";
			this.picHelp.Size = new System.Drawing.Size(16, 16);
			this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
			// 
			// picAbout
			// 
			this.picAbout.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picAbout.Location = new System.Drawing.Point(30, 250);
			this.picAbout.Name = "picAbout";
			this.picAbout.Size = new System.Drawing.Size(16, 16);
			this.picAbout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picAbout_MouseUp);
			// 
			// labelStatusTitle
			// 
			this.labelStatusTitle.AutoSize = true;
			this.labelStatusTitle.Location = new System.Drawing.Point(8, 308);
			this.labelStatusTitle.Name = "labelStatusTitle";
			this.labelStatusTitle.Text = "Status:";
			// 
			// picStatus
			// 
			this.picStatus.Location = new System.Drawing.Point(52, 306);
			this.picStatus.Name = "picStatus";
			this.picStatus.Size = new System.Drawing.Size(16, 16);
			this.picStatus.Click += new System.EventHandler(this.picStatus_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.AutoSize = false;
			this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStrip1.Location = new System.Drawing.Point(76, 306);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(400, 22);
			this.statusStrip1.SizingGrip = false;
			// 
			// picLink
			// 
			this.picLink.Location = new System.Drawing.Point(500, 308);
			this.picLink.Name = "picLink";
			this.picLink.Size = new System.Drawing.Size(16, 16);
			// 
			// linkSaveSettings
			// 
			this.linkSaveSettings.AutoSize = true;
			this.linkSaveSettings.Location = new System.Drawing.Point(518, 308);
			this.linkSaveSettings.Name = "linkSaveSettings";
			this.linkSaveSettings.TabIndex = 2;
			this.linkSaveSettings.Text = "Save settings";
			this.linkSaveSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSaveSettings_LinkClicked);
			// 
			// panelStartPage
			// 
			this.panelStartPage.Controls.Add(this.picDownloadSmall);
			this.panelStartPage.Controls.Add(this.linkDownloadPlugins);
			this.panelStartPage.Controls.Add(this.linkDownloadLanguages);
			this.panelStartPage.Controls.Add(this.picReportSmall);
			this.panelStartPage.Controls.Add(this.linkReportBug);
			this.panelStartPage.Controls.Add(this.linkSendEmail);
			this.panelStartPage.Controls.Add(this.picStatsSmall);
			this.panelStartPage.Controls.Add(this.linkStats);
			this.panelStartPage.Controls.Add(this.panelDownloadPlugins);
			this.panelStartPage.Controls.Add(this.panelDownloadLanguages);
			this.panelStartPage.Controls.Add(this.panelReportBug);
			this.panelStartPage.Controls.Add(this.panelReportEmail);
			this.panelStartPage.Controls.Add(this.panelStats);
			this.panelStartPage.Location = new System.Drawing.Point(150, 92);
			this.panelStartPage.Name = "panelStartPage";
			this.panelStartPage.Size = new System.Drawing.Size(460, 206);
			// 
			// picDownloadSmall
			// 
			this.picDownloadSmall.Location = new System.Drawing.Point(0, 2);
			this.picDownloadSmall.Name = "picDownloadSmall";
			this.picDownloadSmall.Size = new System.Drawing.Size(16, 16);
			// 
			// linkDownloadPlugins
			// 
			this.linkDownloadPlugins.AutoSize = true;
			this.linkDownloadPlugins.Location = new System.Drawing.Point(18, 3);
			this.linkDownloadPlugins.Name = "linkDownloadPlugins";
			this.linkDownloadPlugins.TabIndex = 0;
			this.linkDownloadPlugins.Text = "Plugins";
			this.linkDownloadPlugins.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDownloadPlugins_LinkClicked);
			// 
			// linkDownloadLanguages
			// 
			this.linkDownloadLanguages.AutoSize = true;
			this.linkDownloadLanguages.Location = new System.Drawing.Point(70, 3);
			this.linkDownloadLanguages.Name = "linkDownloadLanguages";
			this.linkDownloadLanguages.TabIndex = 1;
			this.linkDownloadLanguages.Text = "Languages";
			this.linkDownloadLanguages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDownloadLanguages_LinkClicked);
			// 
			// picReportSmall
			// 
			this.picReportSmall.Location = new System.Drawing.Point(140, 2);
			this.picReportSmall.Name = "picReportSmall";
			this.picReportSmall.Size = new System.Drawing.Size(16, 16);
			// 
			// linkReportBug
			// 
			this.linkReportBug.AutoSize = true;
			this.linkReportBug.Location = new System.Drawing.Point(158, 3);
			this.linkReportBug.Name = "linkReportBug";
			this.linkReportBug.TabIndex = 2;
			this.linkReportBug.Text = "Report a bug";
			this.linkReportBug.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkReportBug_LinkClicked);
			// 
			// linkSendEmail
			// 
			this.linkSendEmail.AutoSize = true;
			this.linkSendEmail.Location = new System.Drawing.Point(240, 3);
			this.linkSendEmail.Name = "linkSendEmail";
			this.linkSendEmail.TabIndex = 3;
			this.linkSendEmail.Text = "Feedback";
			this.linkSendEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSendEmail_LinkClicked);
			// 
			// picStatsSmall
			// 
			this.picStatsSmall.Location = new System.Drawing.Point(310, 2);
			this.picStatsSmall.Name = "picStatsSmall";
			this.picStatsSmall.Size = new System.Drawing.Size(16, 16);
			// 
			// linkStats
			// 
			this.linkStats.AutoSize = true;
			this.linkStats.Location = new System.Drawing.Point(328, 3);
			this.linkStats.Name = "linkStats";
			this.linkStats.TabIndex = 4;
			this.linkStats.Text = "Statistics";
			this.linkStats.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkStats_LinkClicked);
			// 
			// panelDownloadPlugins
			// 
			this.panelDownloadPlugins.Controls.Add(this.pictureBox1);
			this.panelDownloadPlugins.Controls.Add(this.labelDownloadPluginsHeading);
			this.panelDownloadPlugins.Controls.Add(this.panelPluginListView);
			this.panelDownloadPlugins.Controls.Add(this.linkRefreshPlugins);
			this.panelDownloadPlugins.Controls.Add(this.linkDownloadPlugin);
			this.panelDownloadPlugins.Controls.Add(this.linkInstallPlugin);
			this.panelDownloadPlugins.Controls.Add(this.progressInstallPlugin);
			this.panelDownloadPlugins.Controls.Add(this.labelInstallPluginProgress);
			this.panelDownloadPlugins.Location = new System.Drawing.Point(0, 22);
			this.panelDownloadPlugins.Name = "panelDownloadPlugins";
			this.panelDownloadPlugins.Size = new System.Drawing.Size(460, 184);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			// 
			// labelDownloadPluginsHeading
			// 
			this.labelDownloadPluginsHeading.Location = new System.Drawing.Point(20, 0);
			this.labelDownloadPluginsHeading.Name = "labelDownloadPluginsHeading";
			this.labelDownloadPluginsHeading.Size = new System.Drawing.Size(440, 28);
			this.labelDownloadPluginsHeading.Text = "Refresh the list to see the plugins on the server.";
			// 
			// panelPluginListView
			// 
			this.panelPluginListView.AutoScroll = true;
			this.panelPluginListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelPluginListView.Location = new System.Drawing.Point(0, 30);
			this.panelPluginListView.Name = "panelPluginListView";
			this.panelPluginListView.Size = new System.Drawing.Size(414, 128);
			this.panelPluginListView.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.panelPluginListView_ControlAdded);
			// 
			// linkRefreshPlugins
			// 
			this.linkRefreshPlugins.AutoSize = true;
			this.linkRefreshPlugins.Location = new System.Drawing.Point(0, 166);
			this.linkRefreshPlugins.Name = "linkRefreshPlugins";
			this.linkRefreshPlugins.TabIndex = 0;
			this.linkRefreshPlugins.Text = "Refresh list";
			this.linkRefreshPlugins.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRefreshPlugins_LinkClicked);
			// 
			// linkDownloadPlugin
			// 
			this.linkDownloadPlugin.AutoSize = true;
			this.linkDownloadPlugin.Location = new System.Drawing.Point(80, 166);
			this.linkDownloadPlugin.Name = "linkDownloadPlugin";
			this.linkDownloadPlugin.TabIndex = 1;
			this.linkDownloadPlugin.Text = "Download";
			this.linkDownloadPlugin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDownloadPlugin_LinkClicked);
			// 
			// linkInstallPlugin
			// 
			this.linkInstallPlugin.AutoSize = true;
			this.linkInstallPlugin.Location = new System.Drawing.Point(150, 166);
			this.linkInstallPlugin.Name = "linkInstallPlugin";
			this.linkInstallPlugin.TabIndex = 2;
			this.linkInstallPlugin.Text = "Auto-install";
			this.linkInstallPlugin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInstallPlugin_LinkClicked);
			// 
			// progressInstallPlugin
			// 
			this.progressInstallPlugin.Location = new System.Drawing.Point(240, 166);
			this.progressInstallPlugin.Name = "progressInstallPlugin";
			this.progressInstallPlugin.Size = new System.Drawing.Size(150, 14);
			this.progressInstallPlugin.Visible = false;
			// 
			// labelInstallPluginProgress
			// 
			this.labelInstallPluginProgress.AutoSize = true;
			this.labelInstallPluginProgress.Location = new System.Drawing.Point(396, 166);
			this.labelInstallPluginProgress.Name = "labelInstallPluginProgress";
			this.labelInstallPluginProgress.Text = "0%";
			this.labelInstallPluginProgress.Visible = false;
			// 
			// panelDownloadLanguages
			// 
			this.panelDownloadLanguages.Controls.Add(this.pictureBox5);
			this.panelDownloadLanguages.Controls.Add(this.labelDownloadLanguagesHeading);
			this.panelDownloadLanguages.Controls.Add(this.panelLanguageListView);
			this.panelDownloadLanguages.Controls.Add(this.linkRefreshLanguages);
			this.panelDownloadLanguages.Controls.Add(this.linkDownloadLanguage);
			this.panelDownloadLanguages.Controls.Add(this.linkInstallLanguage);
			this.panelDownloadLanguages.Controls.Add(this.progressInstallLanguage);
			this.panelDownloadLanguages.Controls.Add(this.labelInstallLanguageProgress);
			this.panelDownloadLanguages.Location = new System.Drawing.Point(0, 22);
			this.panelDownloadLanguages.Name = "panelDownloadLanguages";
			this.panelDownloadLanguages.Size = new System.Drawing.Size(460, 184);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Location = new System.Drawing.Point(0, 0);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(16, 16);
			// 
			// labelDownloadLanguagesHeading
			// 
			this.labelDownloadLanguagesHeading.Location = new System.Drawing.Point(20, 0);
			this.labelDownloadLanguagesHeading.Name = "labelDownloadLanguagesHeading";
			this.labelDownloadLanguagesHeading.Size = new System.Drawing.Size(440, 28);
			this.labelDownloadLanguagesHeading.Text = "Refresh the list to see the languages on the server.";
			// 
			// panelLanguageListView
			// 
			this.panelLanguageListView.AutoScroll = true;
			this.panelLanguageListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelLanguageListView.Location = new System.Drawing.Point(0, 30);
			this.panelLanguageListView.Name = "panelLanguageListView";
			this.panelLanguageListView.Size = new System.Drawing.Size(414, 128);
			// 
			// linkRefreshLanguages
			// 
			this.linkRefreshLanguages.AutoSize = true;
			this.linkRefreshLanguages.Location = new System.Drawing.Point(0, 166);
			this.linkRefreshLanguages.Name = "linkRefreshLanguages";
			this.linkRefreshLanguages.TabIndex = 0;
			this.linkRefreshLanguages.Text = "Refresh list";
			this.linkRefreshLanguages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRefreshLanguages_LinkClicked);
			// 
			// linkDownloadLanguage
			// 
			this.linkDownloadLanguage.AutoSize = true;
			this.linkDownloadLanguage.Location = new System.Drawing.Point(80, 166);
			this.linkDownloadLanguage.Name = "linkDownloadLanguage";
			this.linkDownloadLanguage.TabIndex = 1;
			this.linkDownloadLanguage.Text = "Download";
			this.linkDownloadLanguage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDownloadLanguage_LinkClicked);
			// 
			// linkInstallLanguage
			// 
			this.linkInstallLanguage.AutoSize = true;
			this.linkInstallLanguage.Location = new System.Drawing.Point(150, 166);
			this.linkInstallLanguage.Name = "linkInstallLanguage";
			this.linkInstallLanguage.TabIndex = 2;
			this.linkInstallLanguage.Text = "Auto-install";
			this.linkInstallLanguage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInstallLanguage_LinkClicked);
			// 
			// progressInstallLanguage
			// 
			this.progressInstallLanguage.Location = new System.Drawing.Point(240, 166);
			this.progressInstallLanguage.Name = "progressInstallLanguage";
			this.progressInstallLanguage.Size = new System.Drawing.Size(150, 14);
			this.progressInstallLanguage.Visible = false;
			// 
			// labelInstallLanguageProgress
			// 
			this.labelInstallLanguageProgress.AutoSize = true;
			this.labelInstallLanguageProgress.Location = new System.Drawing.Point(396, 166);
			this.labelInstallLanguageProgress.Name = "labelInstallLanguageProgress";
			this.labelInstallLanguageProgress.Text = "0%";
			this.labelInstallLanguageProgress.Visible = false;
			// 
			// panelReportBug
			// 
			this.panelReportBug.Controls.Add(this.pictureBox2);
			this.panelReportBug.Controls.Add(this.labelReportBugHeading);
			this.panelReportBug.Controls.Add(this.pictureBox6);
			this.panelReportBug.Controls.Add(this.textBugName);
			this.panelReportBug.Controls.Add(this.pictureBox9);
			this.panelReportBug.Controls.Add(this.textReportBugSubmitter);
			this.panelReportBug.Controls.Add(this.pictureBox7);
			this.panelReportBug.Controls.Add(this.textBugSymptoms);
			this.panelReportBug.Controls.Add(this.pictureBox8);
			this.panelReportBug.Controls.Add(this.textBugSolution);
			this.panelReportBug.Controls.Add(this.checkReportBugSendInfo);
			this.panelReportBug.Controls.Add(this.linkReportBugSend);
			this.panelReportBug.Controls.Add(this.linkReportBugGotoList);
			this.panelReportBug.Controls.Add(this.progressBug);
			this.panelReportBug.Location = new System.Drawing.Point(0, 22);
			this.panelReportBug.Name = "panelReportBug";
			this.panelReportBug.Size = new System.Drawing.Size(460, 184);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			// 
			// labelReportBugHeading
			// 
			this.labelReportBugHeading.Location = new System.Drawing.Point(20, 0);
			this.labelReportBugHeading.Name = "labelReportBugHeading";
			this.labelReportBugHeading.Size = new System.Drawing.Size(440, 28);
			this.labelReportBugHeading.Text = "Describe the bug: its name, its symptoms, how to get around it, and who you are.";
			// 
			// pictureBox6
			// 
			this.pictureBox6.Location = new System.Drawing.Point(0, 32);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(16, 16);
			// 
			// textBugName
			// 
			this.textBugName.Location = new System.Drawing.Point(20, 30);
			this.textBugName.Name = "textBugName";
			this.textBugName.Size = new System.Drawing.Size(200, 20);
			this.textBugName.TabIndex = 0;
			// 
			// pictureBox9
			// 
			this.pictureBox9.Location = new System.Drawing.Point(230, 32);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(16, 16);
			// 
			// textReportBugSubmitter
			// 
			this.textReportBugSubmitter.Location = new System.Drawing.Point(250, 30);
			this.textReportBugSubmitter.Name = "textReportBugSubmitter";
			this.textReportBugSubmitter.Size = new System.Drawing.Size(210, 20);
			this.textReportBugSubmitter.TabIndex = 1;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Location = new System.Drawing.Point(0, 56);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(16, 16);
			// 
			// textBugSymptoms
			// 
			this.textBugSymptoms.Location = new System.Drawing.Point(20, 54);
			this.textBugSymptoms.Multiline = true;
			this.textBugSymptoms.Name = "textBugSymptoms";
			this.textBugSymptoms.Size = new System.Drawing.Size(440, 50);
			this.textBugSymptoms.TabIndex = 2;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Location = new System.Drawing.Point(0, 110);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(16, 16);
			// 
			// textBugSolution
			// 
			this.textBugSolution.Location = new System.Drawing.Point(20, 108);
			this.textBugSolution.Multiline = true;
			this.textBugSolution.Name = "textBugSolution";
			this.textBugSolution.Size = new System.Drawing.Size(440, 40);
			this.textBugSolution.TabIndex = 3;
			// 
			// checkReportBugSendInfo
			// 
			this.checkReportBugSendInfo.AutoSize = true;
			this.checkReportBugSendInfo.Location = new System.Drawing.Point(0, 154);
			this.checkReportBugSendInfo.Name = "checkReportBugSendInfo";
			this.checkReportBugSendInfo.TabIndex = 4;
			this.checkReportBugSendInfo.Text = "Attach the log file";
			this.checkReportBugSendInfo.CheckedChanged += new System.EventHandler(this.checkReportBugSendInfo_CheckedChanged);
			// 
			// linkReportBugSend
			// 
			this.linkReportBugSend.AutoSize = true;
			this.linkReportBugSend.Location = new System.Drawing.Point(200, 158);
			this.linkReportBugSend.Name = "linkReportBugSend";
			this.linkReportBugSend.TabIndex = 5;
			this.linkReportBugSend.Text = "Send!";
			this.linkReportBugSend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkReportBugSend_LinkClicked);
			// 
			// linkReportBugGotoList
			// 
			this.linkReportBugGotoList.AutoSize = true;
			this.linkReportBugGotoList.Location = new System.Drawing.Point(260, 158);
			this.linkReportBugGotoList.Name = "linkReportBugGotoList";
			this.linkReportBugGotoList.TabIndex = 6;
			this.linkReportBugGotoList.Text = "Show bug reports";
			this.linkReportBugGotoList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkReportBugGotoList_LinkClicked);
			// 
			// progressBug
			// 
			this.progressBug.Location = new System.Drawing.Point(380, 158);
			this.progressBug.Name = "progressBug";
			this.progressBug.Size = new System.Drawing.Size(80, 14);
			this.progressBug.Visible = false;
			// 
			// panelReportEmail
			// 
			this.panelReportEmail.Controls.Add(this.pictureBox4);
			this.panelReportEmail.Controls.Add(this.labelReportEmailHeading);
			this.panelReportEmail.Controls.Add(this.textReportEmailSubject);
			this.panelReportEmail.Controls.Add(this.textReportEmailReplyTo);
			this.panelReportEmail.Controls.Add(this.textReportEmailBody);
			this.panelReportEmail.Controls.Add(this.linkReportEmailSend);
			this.panelReportEmail.Controls.Add(this.progressEmail);
			this.panelReportEmail.Location = new System.Drawing.Point(0, 22);
			this.panelReportEmail.Name = "panelReportEmail";
			this.panelReportEmail.Size = new System.Drawing.Size(460, 184);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Location = new System.Drawing.Point(0, 0);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(16, 16);
			// 
			// labelReportEmailHeading
			// 
			this.labelReportEmailHeading.Location = new System.Drawing.Point(20, 0);
			this.labelReportEmailHeading.Name = "labelReportEmailHeading";
			this.labelReportEmailHeading.Size = new System.Drawing.Size(440, 28);
			this.labelReportEmailHeading.Text = "Write a subject, your e-mail address and your message.";
			// 
			// textReportEmailSubject
			// 
			this.textReportEmailSubject.Location = new System.Drawing.Point(0, 30);
			this.textReportEmailSubject.Name = "textReportEmailSubject";
			this.textReportEmailSubject.Size = new System.Drawing.Size(220, 20);
			this.textReportEmailSubject.TabIndex = 0;
			// 
			// textReportEmailReplyTo
			// 
			this.textReportEmailReplyTo.Location = new System.Drawing.Point(230, 30);
			this.textReportEmailReplyTo.Name = "textReportEmailReplyTo";
			this.textReportEmailReplyTo.Size = new System.Drawing.Size(230, 20);
			this.textReportEmailReplyTo.TabIndex = 1;
			// 
			// textReportEmailBody
			// 
			this.textReportEmailBody.Location = new System.Drawing.Point(0, 54);
			this.textReportEmailBody.Multiline = true;
			this.textReportEmailBody.Name = "textReportEmailBody";
			this.textReportEmailBody.Size = new System.Drawing.Size(460, 100);
			this.textReportEmailBody.TabIndex = 2;
			// 
			// linkReportEmailSend
			// 
			this.linkReportEmailSend.AutoSize = true;
			this.linkReportEmailSend.Location = new System.Drawing.Point(0, 162);
			this.linkReportEmailSend.Name = "linkReportEmailSend";
			this.linkReportEmailSend.TabIndex = 3;
			this.linkReportEmailSend.Text = "Send!";
			this.linkReportEmailSend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkReportEmailSend_LinkClicked);
			// 
			// progressEmail
			// 
			this.progressEmail.Location = new System.Drawing.Point(60, 162);
			this.progressEmail.Name = "progressEmail";
			this.progressEmail.Size = new System.Drawing.Size(100, 14);
			this.progressEmail.Visible = false;
			// 
			// panelStats
			// 
			this.panelStats.Controls.Add(this.pictureBox3);
			this.panelStats.Controls.Add(this.labelStatisticsHeading);
			this.panelStats.Controls.Add(this.barChartPanel1);
			this.panelStats.Controls.Add(this.linkStatsResetCounters);
			this.panelStats.Location = new System.Drawing.Point(0, 22);
			this.panelStats.Name = "panelStats";
			this.panelStats.Size = new System.Drawing.Size(460, 184);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Location = new System.Drawing.Point(0, 0);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(16, 16);
			// 
			// labelStatisticsHeading
			// 
			this.labelStatisticsHeading.Location = new System.Drawing.Point(20, 0);
			this.labelStatisticsHeading.Name = "labelStatisticsHeading";
			this.labelStatisticsHeading.Size = new System.Drawing.Size(440, 28);
			// 
			// barChartPanel1
			// 
			this.barChartPanel1.BackColor = System.Drawing.Color.White;
			this.barChartPanel1.Location = new System.Drawing.Point(0, 30);
			this.barChartPanel1.Name = "barChartPanel1";
			this.barChartPanel1.Size = new System.Drawing.Size(460, 130);
			// 
			// linkStatsResetCounters
			// 
			this.linkStatsResetCounters.AutoSize = true;
			this.linkStatsResetCounters.Location = new System.Drawing.Point(0, 166);
			this.linkStatsResetCounters.Name = "linkStatsResetCounters";
			this.linkStatsResetCounters.TabIndex = 0;
			this.linkStatsResetCounters.Text = "Reset counters";
			this.linkStatsResetCounters.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkStatsResetCounters_LinkClicked);
			// 
			// panelImageSettings
			// 
			this.panelImageSettings.Controls.Add(this.groupFormat);
			this.panelImageSettings.Controls.Add(this.groupSize);
			this.panelImageSettings.Controls.Add(this.groupName);
			this.panelImageSettings.Controls.Add(this.groupFolder);
			this.panelImageSettings.Location = new System.Drawing.Point(150, 92);
			this.panelImageSettings.Name = "panelImageSettings";
			this.panelImageSettings.Size = new System.Drawing.Size(460, 206);
			// 
			// groupFormat
			// 
			this.groupFormat.Controls.Add(this.labelQuality);
			this.groupFormat.Controls.Add(this.trackQuality);
			this.groupFormat.Controls.Add(this.labelQualityValue);
			this.groupFormat.Controls.Add(this.radioBMP);
			this.groupFormat.Controls.Add(this.radioGIF);
			this.groupFormat.Controls.Add(this.radioPNG);
			this.groupFormat.Controls.Add(this.radioTIFF);
			this.groupFormat.Controls.Add(this.radioJPG);
			this.groupFormat.Location = new System.Drawing.Point(0, 0);
			this.groupFormat.Name = "groupFormat";
			this.groupFormat.Size = new System.Drawing.Size(220, 130);
			this.groupFormat.Text = "Format";
			// 
			// labelQuality
			// 
			this.labelQuality.AutoSize = true;
			this.labelQuality.Location = new System.Drawing.Point(80, 18);
			this.labelQuality.Name = "labelQuality";
			this.labelQuality.Text = "Quality:";
			// 
			// trackQuality
			// 
			this.trackQuality.Location = new System.Drawing.Point(80, 36);
			this.trackQuality.Maximum = 100;
			this.trackQuality.Minimum = 1;
			this.trackQuality.Name = "trackQuality";
			this.trackQuality.Size = new System.Drawing.Size(130, 45);
			this.trackQuality.TabIndex = 0;
			this.trackQuality.TickFrequency = 10;
			this.trackQuality.Value = 80;
			this.trackQuality.ValueChanged += new System.EventHandler(this.trackQuality_ValueChanged);
			// 
			// labelQualityValue
			// 
			this.labelQualityValue.AutoSize = true;
			this.labelQualityValue.Location = new System.Drawing.Point(80, 84);
			this.labelQualityValue.Name = "labelQualityValue";
			// 
			// radioBMP
			// 
			this.radioBMP.Location = new System.Drawing.Point(10, 18);
			this.radioBMP.Name = "radioBMP";
			this.radioBMP.Size = new System.Drawing.Size(60, 17);
			this.radioBMP.TabIndex = 1;
			this.radioBMP.Text = "BMP";
			this.radioBMP.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// radioGIF
			// 
			this.radioGIF.Location = new System.Drawing.Point(10, 38);
			this.radioGIF.Name = "radioGIF";
			this.radioGIF.Size = new System.Drawing.Size(60, 17);
			this.radioGIF.TabIndex = 2;
			this.radioGIF.Text = "GIF";
			this.radioGIF.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// radioPNG
			// 
			this.radioPNG.Location = new System.Drawing.Point(10, 58);
			this.radioPNG.Name = "radioPNG";
			this.radioPNG.Size = new System.Drawing.Size(60, 17);
			this.radioPNG.TabIndex = 3;
			this.radioPNG.Text = "PNG";
			this.radioPNG.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// radioTIFF
			// 
			this.radioTIFF.Location = new System.Drawing.Point(10, 78);
			this.radioTIFF.Name = "radioTIFF";
			this.radioTIFF.Size = new System.Drawing.Size(60, 17);
			this.radioTIFF.TabIndex = 4;
			this.radioTIFF.Text = "TIFF";
			this.radioTIFF.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// radioJPG
			// 
			this.radioJPG.Location = new System.Drawing.Point(10, 98);
			this.radioJPG.Name = "radioJPG";
			this.radioJPG.Size = new System.Drawing.Size(60, 17);
			this.radioJPG.TabIndex = 5;
			this.radioJPG.Text = "JPG";
			this.radioJPG.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// groupSize
			// 
			this.groupSize.Controls.Add(this.textWidth);
			this.groupSize.Controls.Add(this.labelX);
			this.groupSize.Controls.Add(this.textHeight);
			this.groupSize.Location = new System.Drawing.Point(0, 134);
			this.groupSize.Name = "groupSize";
			this.groupSize.Size = new System.Drawing.Size(220, 60);
			this.groupSize.Text = "Size";
			// 
			// textWidth
			// 
			this.textWidth.Location = new System.Drawing.Point(10, 24);
			this.textWidth.Name = "textWidth";
			this.textWidth.Size = new System.Drawing.Size(60, 20);
			this.textWidth.TabIndex = 0;
			this.textWidth.TextChanged += new System.EventHandler(this.setting_Changed);
			// 
			// labelX
			// 
			this.labelX.AutoSize = true;
			this.labelX.Location = new System.Drawing.Point(74, 27);
			this.labelX.Name = "labelX";
			this.labelX.Text = "x";
			// 
			// textHeight
			// 
			this.textHeight.Location = new System.Drawing.Point(90, 24);
			this.textHeight.Name = "textHeight";
			this.textHeight.Size = new System.Drawing.Size(60, 20);
			this.textHeight.TabIndex = 1;
			this.textHeight.TextChanged += new System.EventHandler(this.setting_Changed);
			// 
			// groupName
			// 
			this.groupName.Controls.Add(this.textName);
			this.groupName.Controls.Add(this.linkUserVariables);
			this.groupName.Location = new System.Drawing.Point(230, 0);
			this.groupName.Name = "groupName";
			this.groupName.Size = new System.Drawing.Size(230, 70);
			this.groupName.Text = "Name";
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(10, 20);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(210, 20);
			this.textName.TabIndex = 0;
			this.textName.TextChanged += new System.EventHandler(this.setting_Changed);
			// 
			// linkUserVariables
			// 
			this.linkUserVariables.AutoSize = true;
			this.linkUserVariables.Location = new System.Drawing.Point(10, 46);
			this.linkUserVariables.Name = "linkUserVariables";
			this.linkUserVariables.TabIndex = 1;
			this.linkUserVariables.Text = "What can I write here?";
			this.linkUserVariables.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUserVariables_LinkClicked);
			// 
			// groupFolder
			// 
			this.groupFolder.Controls.Add(this.textFolder);
			this.groupFolder.Controls.Add(this.picBrowse);
			this.groupFolder.Controls.Add(this.labelFreeSpace);
			this.groupFolder.Controls.Add(this.labelFreeSpaceText);
			this.groupFolder.Location = new System.Drawing.Point(230, 74);
			this.groupFolder.Name = "groupFolder";
			this.groupFolder.Size = new System.Drawing.Size(230, 120);
			this.groupFolder.Text = "Folder";
			// 
			// textFolder
			// 
			this.textFolder.Location = new System.Drawing.Point(10, 20);
			this.textFolder.Name = "textFolder";
			this.textFolder.Size = new System.Drawing.Size(180, 20);
			this.textFolder.TabIndex = 0;
			this.textFolder.TextChanged += new System.EventHandler(this.textFolder_TextChanged);
			// 
			// picBrowse
			// 
			this.picBrowse.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picBrowse.Location = new System.Drawing.Point(196, 20);
			this.picBrowse.Name = "picBrowse";
			this.picBrowse.Size = new System.Drawing.Size(20, 20);
			this.picBrowse.Click += new System.EventHandler(this.picBrowse_Click);
			// 
			// labelFreeSpace
			// 
			this.labelFreeSpace.AutoSize = true;
			this.labelFreeSpace.Location = new System.Drawing.Point(10, 50);
			this.labelFreeSpace.Name = "labelFreeSpace";
			this.labelFreeSpace.Text = "Free space:";
			// 
			// labelFreeSpaceText
			// 
			this.labelFreeSpaceText.AutoSize = true;
			this.labelFreeSpaceText.Location = new System.Drawing.Point(70, 50);
			this.labelFreeSpaceText.Name = "labelFreeSpaceText";
			// 
			// panelCaptureSettings
			// 
			this.panelCaptureSettings.Controls.Add(this.groupHotkey);
			this.panelCaptureSettings.Controls.Add(this.groupMode);
			this.panelCaptureSettings.Controls.Add(this.groupMethod);
			this.panelCaptureSettings.Location = new System.Drawing.Point(150, 92);
			this.panelCaptureSettings.Name = "panelCaptureSettings";
			this.panelCaptureSettings.Size = new System.Drawing.Size(460, 206);
			// 
			// groupHotkey
			// 
			this.groupHotkey.Controls.Add(this.listHotkeys);
			this.groupHotkey.Controls.Add(this.picLinkHotkey);
			this.groupHotkey.Controls.Add(this.checkShift);
			this.groupHotkey.Controls.Add(this.checkCtrl);
			this.groupHotkey.Location = new System.Drawing.Point(0, 0);
			this.groupHotkey.Name = "groupHotkey";
			this.groupHotkey.Size = new System.Drawing.Size(220, 70);
			this.groupHotkey.Text = "Hotkey";
			// 
			// listHotkeys
			// 
			this.listHotkeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listHotkeys.Location = new System.Drawing.Point(10, 20);
			this.listHotkeys.Name = "listHotkeys";
			this.listHotkeys.Size = new System.Drawing.Size(120, 21);
			this.listHotkeys.TabIndex = 0;
			this.listHotkeys.SelectionChangeCommitted += new System.EventHandler(this.listHotkeys_SelectionChangeCommitted);
			// 
			// picLinkHotkey
			// 
			this.picLinkHotkey.Location = new System.Drawing.Point(136, 22);
			this.picLinkHotkey.Name = "picLinkHotkey";
			this.picLinkHotkey.Size = new System.Drawing.Size(16, 16);
			// 
			// checkShift
			// 
			this.checkShift.AutoSize = true;
			this.checkShift.Location = new System.Drawing.Point(10, 46);
			this.checkShift.Name = "checkShift";
			this.checkShift.TabIndex = 1;
			this.checkShift.Text = "Shift";
			this.checkShift.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// checkCtrl
			// 
			this.checkCtrl.AutoSize = true;
			this.checkCtrl.Location = new System.Drawing.Point(70, 46);
			this.checkCtrl.Name = "checkCtrl";
			this.checkCtrl.TabIndex = 2;
			this.checkCtrl.Text = "Ctrl";
			this.checkCtrl.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// groupMode
			// 
			this.groupMode.Controls.Add(this.radioCaptureNormal);
			this.groupMode.Controls.Add(this.radioCaptureExplicit);
			this.groupMode.Controls.Add(this.radioCaptureAutomatic);
			this.groupMode.Controls.Add(this.lblEvery);
			this.groupMode.Controls.Add(this.numInterval);
			this.groupMode.Controls.Add(this.listInterval);
			this.groupMode.Location = new System.Drawing.Point(0, 74);
			this.groupMode.Name = "groupMode";
			this.groupMode.Size = new System.Drawing.Size(220, 130);
			this.groupMode.Text = "Mode";
			// 
			// radioCaptureNormal
			// 
			this.radioCaptureNormal.AutoSize = true;
			this.radioCaptureNormal.Location = new System.Drawing.Point(10, 20);
			this.radioCaptureNormal.Name = "radioCaptureNormal";
			this.radioCaptureNormal.TabIndex = 0;
			this.radioCaptureNormal.Text = "Normal";
			this.radioCaptureNormal.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// radioCaptureExplicit
			// 
			this.radioCaptureExplicit.AutoSize = true;
			this.radioCaptureExplicit.Location = new System.Drawing.Point(10, 42);
			this.radioCaptureExplicit.Name = "radioCaptureExplicit";
			this.radioCaptureExplicit.TabIndex = 1;
			this.radioCaptureExplicit.Text = "Explicit";
			this.radioCaptureExplicit.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// radioCaptureAutomatic
			// 
			this.radioCaptureAutomatic.AutoSize = true;
			this.radioCaptureAutomatic.Location = new System.Drawing.Point(10, 64);
			this.radioCaptureAutomatic.Name = "radioCaptureAutomatic";
			this.radioCaptureAutomatic.TabIndex = 2;
			this.radioCaptureAutomatic.Text = "Automatic";
			this.radioCaptureAutomatic.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// lblEvery
			// 
			this.lblEvery.AutoSize = true;
			this.lblEvery.Location = new System.Drawing.Point(26, 90);
			this.lblEvery.Name = "lblEvery";
			this.lblEvery.Text = "every";
			// 
			// numInterval
			// 
			this.numInterval.Location = new System.Drawing.Point(70, 88);
			this.numInterval.Maximum = new decimal(new int[] {999, 0, 0, 0});
			this.numInterval.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numInterval.Name = "numInterval";
			this.numInterval.Size = new System.Drawing.Size(50, 20);
			this.numInterval.TabIndex = 3;
			this.numInterval.Value = new decimal(new int[] {10, 0, 0, 0});
			this.numInterval.ValueChanged += new System.EventHandler(this.setting_Changed);
			// 
			// listInterval
			// 
			this.listInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listInterval.Location = new System.Drawing.Point(126, 88);
			this.listInterval.Name = "listInterval";
			this.listInterval.Size = new System.Drawing.Size(84, 21);
			this.listInterval.TabIndex = 4;
			this.listInterval.SelectionChangeCommitted += new System.EventHandler(this.setting_Changed);
			// 
			// groupMethod
			// 
			this.groupMethod.Controls.Add(this.listScreens);
			this.groupMethod.Controls.Add(this.radioCaptureScreen);
			this.groupMethod.Controls.Add(this.checkCombine);
			this.groupMethod.Controls.Add(this.checkCaptureTaskbar);
			this.groupMethod.Controls.Add(this.radioCaptureWindow);
			this.groupMethod.Controls.Add(this.checkCaptureClientArea);
			this.groupMethod.Controls.Add(this.checkMousePointer);
			this.groupMethod.Controls.Add(this.checkClipboard);
			this.groupMethod.Location = new System.Drawing.Point(230, 0);
			this.groupMethod.Name = "groupMethod";
			this.groupMethod.Size = new System.Drawing.Size(230, 204);
			this.groupMethod.Text = "Method";
			// 
			// listScreens
			// 
			this.listScreens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listScreens.Location = new System.Drawing.Point(100, 18);
			this.listScreens.Name = "listScreens";
			this.listScreens.Size = new System.Drawing.Size(120, 21);
			this.listScreens.TabIndex = 0;
			this.listScreens.SelectionChangeCommitted += new System.EventHandler(this.setting_Changed);
			// 
			// radioCaptureScreen
			// 
			this.radioCaptureScreen.AutoSize = true;
			this.radioCaptureScreen.Location = new System.Drawing.Point(10, 20);
			this.radioCaptureScreen.Name = "radioCaptureScreen";
			this.radioCaptureScreen.TabIndex = 1;
			this.radioCaptureScreen.Text = "Screen";
			this.radioCaptureScreen.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// checkCombine
			// 
			this.checkCombine.AutoSize = true;
			this.checkCombine.Location = new System.Drawing.Point(26, 44);
			this.checkCombine.Name = "checkCombine";
			this.checkCombine.TabIndex = 2;
			this.checkCombine.Text = "Combine screens in one image";
			this.checkCombine.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// checkCaptureTaskbar
			// 
			this.checkCaptureTaskbar.AutoSize = true;
			this.checkCaptureTaskbar.Location = new System.Drawing.Point(26, 66);
			this.checkCaptureTaskbar.Name = "checkCaptureTaskbar";
			this.checkCaptureTaskbar.TabIndex = 3;
			this.checkCaptureTaskbar.Text = "Capture the taskbar";
			this.checkCaptureTaskbar.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// radioCaptureWindow
			// 
			this.radioCaptureWindow.AutoSize = true;
			this.radioCaptureWindow.Location = new System.Drawing.Point(10, 92);
			this.radioCaptureWindow.Name = "radioCaptureWindow";
			this.radioCaptureWindow.TabIndex = 4;
			this.radioCaptureWindow.Text = "Active window";
			this.radioCaptureWindow.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// checkCaptureClientArea
			// 
			this.checkCaptureClientArea.AutoSize = true;
			this.checkCaptureClientArea.Location = new System.Drawing.Point(26, 114);
			this.checkCaptureClientArea.Name = "checkCaptureClientArea";
			this.checkCaptureClientArea.TabIndex = 5;
			this.checkCaptureClientArea.Text = "Client area only";
			this.checkCaptureClientArea.CheckedChanged += new System.EventHandler(this.checkCaptureClientArea_CheckedChanged);
			// 
			// checkMousePointer
			// 
			this.checkMousePointer.AutoSize = true;
			this.checkMousePointer.Location = new System.Drawing.Point(10, 144);
			this.checkMousePointer.Name = "checkMousePointer";
			this.checkMousePointer.TabIndex = 6;
			this.checkMousePointer.Text = "Capture the mouse pointer";
			this.checkMousePointer.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// checkClipboard
			// 
			this.checkClipboard.AutoSize = true;
			this.checkClipboard.Location = new System.Drawing.Point(10, 166);
			this.checkClipboard.Name = "checkClipboard";
			this.checkClipboard.TabIndex = 7;
			this.checkClipboard.Text = "Copy the image to the clipboard";
			this.checkClipboard.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// panelProgramSettings
			// 
			this.panelProgramSettings.Controls.Add(this.groupBehavior);
			this.panelProgramSettings.Controls.Add(this.groupLanguage);
			this.panelProgramSettings.Controls.Add(this.groupDebug);
			this.panelProgramSettings.Controls.Add(this.linkResetDefaults);
			this.panelProgramSettings.Location = new System.Drawing.Point(150, 92);
			this.panelProgramSettings.Name = "panelProgramSettings";
			this.panelProgramSettings.Size = new System.Drawing.Size(460, 206);
			// 
			// groupBehavior
			// 
			this.groupBehavior.Controls.Add(this.checkMinimizeToTray);
			this.groupBehavior.Controls.Add(this.checkStartOnWindowsStart);
			this.groupBehavior.Controls.Add(this.checkToolTips);
			this.groupBehavior.Controls.Add(this.checkSilentPlugins);
			this.groupBehavior.Controls.Add(this.checkPredictSize);
			this.groupBehavior.Controls.Add(this.checkUseOnlineHelp);
			this.groupBehavior.Location = new System.Drawing.Point(0, 0);
			this.groupBehavior.Name = "groupBehavior";
			this.groupBehavior.Size = new System.Drawing.Size(260, 150);
			this.groupBehavior.Text = "Behavior";
			// 
			// checkMinimizeToTray
			// 
			this.checkMinimizeToTray.AutoSize = true;
			this.checkMinimizeToTray.Location = new System.Drawing.Point(10, 20);
			this.checkMinimizeToTray.Name = "checkMinimizeToTray";
			this.checkMinimizeToTray.TabIndex = 0;
			this.checkMinimizeToTray.Text = "Minimize to tray";
			this.checkMinimizeToTray.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// checkStartOnWindowsStart
			// 
			this.checkStartOnWindowsStart.AutoSize = true;
			this.checkStartOnWindowsStart.Location = new System.Drawing.Point(10, 40);
			this.checkStartOnWindowsStart.Name = "checkStartOnWindowsStart";
			this.checkStartOnWindowsStart.TabIndex = 1;
			this.checkStartOnWindowsStart.Text = "Start with Windows";
			this.checkStartOnWindowsStart.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// checkToolTips
			// 
			this.checkToolTips.AutoSize = true;
			this.checkToolTips.Location = new System.Drawing.Point(10, 60);
			this.checkToolTips.Name = "checkToolTips";
			this.checkToolTips.TabIndex = 2;
			this.checkToolTips.Text = "Show tooltips";
			this.checkToolTips.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// checkSilentPlugins
			// 
			this.checkSilentPlugins.AutoSize = true;
			this.checkSilentPlugins.Location = new System.Drawing.Point(10, 80);
			this.checkSilentPlugins.Name = "checkSilentPlugins";
			this.checkSilentPlugins.TabIndex = 3;
			this.checkSilentPlugins.Text = "Silent plugins";
			this.checkSilentPlugins.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// checkPredictSize
			// 
			this.checkPredictSize.AutoSize = true;
			this.checkPredictSize.Location = new System.Drawing.Point(10, 100);
			this.checkPredictSize.Name = "checkPredictSize";
			this.checkPredictSize.TabIndex = 4;
			this.checkPredictSize.Text = "Predict the image size on disc";
			this.checkPredictSize.CheckedChanged += new System.EventHandler(this.checkPredictSize_CheckedChanged);
			// 
			// checkUseOnlineHelp
			// 
			this.checkUseOnlineHelp.AutoSize = true;
			this.checkUseOnlineHelp.Location = new System.Drawing.Point(10, 120);
			this.checkUseOnlineHelp.Name = "checkUseOnlineHelp";
			this.checkUseOnlineHelp.TabIndex = 5;
			this.checkUseOnlineHelp.Text = "Use online help";
			this.checkUseOnlineHelp.CheckedChanged += new System.EventHandler(this.checkUseOnlineHelp_CheckedChanged);
			// 
			// groupLanguage
			// 
			this.groupLanguage.Controls.Add(this.listLanguages);
			this.groupLanguage.Controls.Add(this.linkGetMoreLanguages);
			this.groupLanguage.Location = new System.Drawing.Point(270, 0);
			this.groupLanguage.Name = "groupLanguage";
			this.groupLanguage.Size = new System.Drawing.Size(190, 70);
			this.groupLanguage.Text = "Language";
			// 
			// listLanguages
			// 
			this.listLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listLanguages.Location = new System.Drawing.Point(10, 20);
			this.listLanguages.Name = "listLanguages";
			this.listLanguages.Size = new System.Drawing.Size(170, 21);
			this.listLanguages.TabIndex = 0;
			this.listLanguages.SelectionChangeCommitted += new System.EventHandler(this.listLanguages_SelectionChangeCommitted);
			// 
			// linkGetMoreLanguages
			// 
			this.linkGetMoreLanguages.AutoSize = true;
			this.linkGetMoreLanguages.Location = new System.Drawing.Point(10, 46);
			this.linkGetMoreLanguages.Name = "linkGetMoreLanguages";
			this.linkGetMoreLanguages.TabIndex = 1;
			this.linkGetMoreLanguages.Text = "Get more languages";
			this.linkGetMoreLanguages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGetMoreLanguages_LinkClicked);
			// 
			// groupDebug
			// 
			this.groupDebug.Controls.Add(this.checkDisableLog);
			this.groupDebug.Location = new System.Drawing.Point(270, 74);
			this.groupDebug.Name = "groupDebug";
			this.groupDebug.Size = new System.Drawing.Size(190, 50);
			this.groupDebug.Text = "Debug";
			// 
			// checkDisableLog
			// 
			this.checkDisableLog.AutoSize = true;
			this.checkDisableLog.Location = new System.Drawing.Point(10, 20);
			this.checkDisableLog.Name = "checkDisableLog";
			this.checkDisableLog.TabIndex = 0;
			this.checkDisableLog.Text = "Disable the log";
			this.checkDisableLog.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// linkResetDefaults
			// 
			this.linkResetDefaults.AutoSize = true;
			this.linkResetDefaults.Location = new System.Drawing.Point(0, 160);
			this.linkResetDefaults.Name = "linkResetDefaults";
			this.linkResetDefaults.TabIndex = 0;
			this.linkResetDefaults.Text = "Reset to default settings";
			this.linkResetDefaults.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkResetDefaults_LinkClicked);
			// 
			// panelUpdates
			// 
			this.panelUpdates.Controls.Add(this.groupUpdating);
			this.panelUpdates.Controls.Add(this.groupDownload);
			this.panelUpdates.Location = new System.Drawing.Point(150, 92);
			this.panelUpdates.Name = "panelUpdates";
			this.panelUpdates.Size = new System.Drawing.Size(460, 206);
			// 
			// groupUpdating
			// 
			this.groupUpdating.Controls.Add(this.labelCurrentVersionNumber);
			this.groupUpdating.Controls.Add(this.linkCheckUpdates);
			this.groupUpdating.Controls.Add(this.checkUpdateOnStart);
			this.groupUpdating.Controls.Add(this.labelApplicationServer);
			this.groupUpdating.Controls.Add(this.listApplicationServers);
			this.groupUpdating.Location = new System.Drawing.Point(0, 0);
			this.groupUpdating.Name = "groupUpdating";
			this.groupUpdating.Size = new System.Drawing.Size(460, 100);
			this.groupUpdating.Text = "Updates";
			// 
			// labelCurrentVersionNumber
			// 
			this.labelCurrentVersionNumber.AutoSize = true;
			this.labelCurrentVersionNumber.Location = new System.Drawing.Point(10, 20);
			this.labelCurrentVersionNumber.Name = "labelCurrentVersionNumber";
			// 
			// linkCheckUpdates
			// 
			this.linkCheckUpdates.AutoSize = true;
			this.linkCheckUpdates.Location = new System.Drawing.Point(10, 40);
			this.linkCheckUpdates.Name = "linkCheckUpdates";
			this.linkCheckUpdates.TabIndex = 0;
			this.linkCheckUpdates.Text = "Check for updates now";
			this.linkCheckUpdates.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCheckUpdates_LinkClicked);
			// 
			// checkUpdateOnStart
			// 
			this.checkUpdateOnStart.AutoSize = true;
			this.checkUpdateOnStart.Location = new System.Drawing.Point(10, 62);
			this.checkUpdateOnStart.Name = "checkUpdateOnStart";
			this.checkUpdateOnStart.TabIndex = 1;
			this.checkUpdateOnStart.Text = "Check for updates on start";
			this.checkUpdateOnStart.CheckedChanged += new System.EventHandler(this.setting_Changed);
			// 
			// labelApplicationServer
			// 
			this.labelApplicationServer.AutoSize = true;
			this.labelApplicationServer.Location = new System.Drawing.Point(200, 20);
			this.labelApplicationServer.Name = "labelApplicationServer";
			this.labelApplicationServer.Text = "Server:";
			// 
			// listApplicationServers
			// 
			this.listApplicationServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listApplicationServers.Location = new System.Drawing.Point(200, 38);
			this.listApplicationServers.Name = "listApplicationServers";
			this.listApplicationServers.Size = new System.Drawing.Size(250, 21);
			this.listApplicationServers.TabIndex = 2;
			this.listApplicationServers.SelectionChangeCommitted += new System.EventHandler(this.listApplicationServers_SelectionChangeCommitted);
			// 
			// groupDownload
			// 
			this.groupDownload.Controls.Add(this.panelUpdateProgress);
			this.groupDownload.Location = new System.Drawing.Point(0, 104);
			this.groupDownload.Name = "groupDownload";
			this.groupDownload.Size = new System.Drawing.Size(460, 100);
			this.groupDownload.Text = "Download";
			// 
			// panelUpdateProgress
			// 
			this.panelUpdateProgress.Controls.Add(this.labelUpdateStatus);
			this.panelUpdateProgress.Controls.Add(this.progressUpdates);
			this.panelUpdateProgress.Controls.Add(this.labelUpdatePercentage);
			this.panelUpdateProgress.Location = new System.Drawing.Point(10, 18);
			this.panelUpdateProgress.Name = "panelUpdateProgress";
			this.panelUpdateProgress.Size = new System.Drawing.Size(440, 70);
			// 
			// labelUpdateStatus
			// 
			this.labelUpdateStatus.AutoSize = true;
			this.labelUpdateStatus.Location = new System.Drawing.Point(0, 0);
			this.labelUpdateStatus.Name = "labelUpdateStatus";
			// 
			// progressUpdates
			// 
			this.progressUpdates.Location = new System.Drawing.Point(0, 20);
			this.progressUpdates.Name = "progressUpdates";
			this.progressUpdates.Size = new System.Drawing.Size(380, 18);
			// 
			// labelUpdatePercentage
			// 
			this.labelUpdatePercentage.AutoSize = true;
			this.labelUpdatePercentage.Location = new System.Drawing.Point(390, 22);
			this.labelUpdatePercentage.Name = "labelUpdatePercentage";
			this.labelUpdatePercentage.Text = "0%";
			// 
			// panelPlugins
			// 
			this.panelPlugins.Controls.Add(this.labelPluginInstructions);
			this.panelPlugins.Controls.Add(this.listPlugins);
			this.panelPlugins.Controls.Add(this.picArrowUp);
			this.panelPlugins.Controls.Add(this.picArrowDown);
			this.panelPlugins.Location = new System.Drawing.Point(150, 92);
			this.panelPlugins.Name = "panelPlugins";
			this.panelPlugins.Size = new System.Drawing.Size(460, 206);
			// 
			// labelPluginInstructions
			// 
			this.labelPluginInstructions.Location = new System.Drawing.Point(0, 0);
			this.labelPluginInstructions.Name = "labelPluginInstructions";
			this.labelPluginInstructions.Size = new System.Drawing.Size(460, 30);
			this.labelPluginInstructions.Text = "Check a plugin to run it on each capture; the arrows change the order. Right-click a plugin for its settings.";
			// 
			// listPlugins
			// 
			this.listPlugins.CheckBoxes = true;
			this.listPlugins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnName,
			this.columnVersion,
			this.columnFile,
			this.columnAuthor,
			this.columnDescription,
			this.columnContact});
			this.listPlugins.FullRowSelect = true;
			this.listPlugins.Location = new System.Drawing.Point(0, 32);
			this.listPlugins.Name = "listPlugins";
			this.listPlugins.Size = new System.Drawing.Size(430, 174);
			this.listPlugins.TabIndex = 0;
			this.listPlugins.View = System.Windows.Forms.View.Details;
			this.listPlugins.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listPlugins_MouseClick);
			this.listPlugins.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listPlugins_ItemChecked);
			this.listPlugins.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listPlugins_ColumnClick);
			// 
			// columnName
			// 
			this.columnName.Text = "Name";
			// 
			// columnVersion
			// 
			this.columnVersion.Text = "Version";
			// 
			// columnFile
			// 
			this.columnFile.Text = "File";
			// 
			// columnAuthor
			// 
			this.columnAuthor.Text = "Author";
			// 
			// columnDescription
			// 
			this.columnDescription.Text = "Description";
			// 
			// columnContact
			// 
			this.columnContact.Text = "Contact";
			// 
			// picArrowUp
			// 
			this.picArrowUp.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picArrowUp.Location = new System.Drawing.Point(436, 32);
			this.picArrowUp.Name = "picArrowUp";
			this.picArrowUp.Size = new System.Drawing.Size(20, 20);
			this.picArrowUp.Click += new System.EventHandler(this.picArrowUp_Click);
			// 
			// picArrowDown
			// 
			this.picArrowDown.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picArrowDown.Location = new System.Drawing.Point(436, 56);
			this.picArrowDown.Name = "picArrowDown";
			this.picArrowDown.Size = new System.Drawing.Size(20, 20);
			this.picArrowDown.Click += new System.EventHandler(this.picArrowDown_Click);
			// 
			// panelExplicit
			// 
			this.panelExplicit.Controls.Add(this.groupPreview);
			this.panelExplicit.Controls.Add(this.propParameters);
			this.panelExplicit.Controls.Add(this.linkRemoveAll);
			this.panelExplicit.Controls.Add(this.linkShowUserVariables);
			this.panelExplicit.Location = new System.Drawing.Point(150, 92);
			this.panelExplicit.Name = "panelExplicit";
			this.panelExplicit.Size = new System.Drawing.Size(460, 206);
			// 
			// groupPreview
			// 
			this.groupPreview.Controls.Add(this.picPreview);
			this.groupPreview.Controls.Add(this.picPreviewUp);
			this.groupPreview.Controls.Add(this.labelExplicitNumber);
			this.groupPreview.Controls.Add(this.picPreviewDown);
			this.groupPreview.Controls.Add(this.picPreviewRemove);
			this.groupPreview.Controls.Add(this.picPreviewUndo);
			this.groupPreview.Controls.Add(this.picPreviewZoom);
			this.groupPreview.Controls.Add(this.picPreviewSave);
			this.groupPreview.Controls.Add(this.picPreviewPrint);
			this.groupPreview.Controls.Add(this.picPreviewGrayscale);
			this.groupPreview.Controls.Add(this.picPreviewWatermark);
			this.groupPreview.Controls.Add(this.labelPreviewDiscSize);
			this.groupPreview.Location = new System.Drawing.Point(0, 0);
			this.groupPreview.Name = "groupPreview";
			this.groupPreview.Size = new System.Drawing.Size(250, 206);
			this.groupPreview.Text = "Preview";
			// 
			// picPreview
			// 
			this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPreview.Location = new System.Drawing.Point(10, 18);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(230, 140);
			this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPreview.ImageChanged += new External.ImagePreviewer.ImageChangedHandler(this.picPreview_ImageChanged);
			// 
			// picPreviewUp
			// 
			this.picPreviewUp.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picPreviewUp.Location = new System.Drawing.Point(10, 162);
			this.picPreviewUp.Name = "picPreviewUp";
			this.picPreviewUp.Size = new System.Drawing.Size(16, 16);
			this.picPreviewUp.Click += new System.EventHandler(this.picPreviewUp_Click);
			// 
			// labelExplicitNumber
			// 
			this.labelExplicitNumber.AutoSize = true;
			this.labelExplicitNumber.Location = new System.Drawing.Point(30, 163);
			this.labelExplicitNumber.Name = "labelExplicitNumber";
			// 
			// picPreviewDown
			// 
			this.picPreviewDown.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picPreviewDown.Location = new System.Drawing.Point(70, 162);
			this.picPreviewDown.Name = "picPreviewDown";
			this.picPreviewDown.Size = new System.Drawing.Size(16, 16);
			this.picPreviewDown.Click += new System.EventHandler(this.picPreviewDown_Click);
			// 
			// picPreviewRemove
			// 
			this.picPreviewRemove.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picPreviewRemove.Location = new System.Drawing.Point(10, 184);
			this.picPreviewRemove.Name = "picPreviewRemove";
			this.picPreviewRemove.Size = new System.Drawing.Size(16, 16);
			this.picPreviewRemove.Click += new System.EventHandler(this.picPreviewRemove_Click);
			// 
			// picPreviewUndo
			// 
			this.picPreviewUndo.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picPreviewUndo.Location = new System.Drawing.Point(34, 184);
			this.picPreviewUndo.Name = "picPreviewUndo";
			this.picPreviewUndo.Size = new System.Drawing.Size(16, 16);
			this.picPreviewUndo.Click += new System.EventHandler(this.picPreviewUndo_Click);
			// 
			// picPreviewZoom
			// 
			this.picPreviewZoom.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picPreviewZoom.Location = new System.Drawing.Point(58, 184);
			this.picPreviewZoom.Name = "picPreviewZoom";
			this.picPreviewZoom.Size = new System.Drawing.Size(16, 16);
			this.picPreviewZoom.Click += new System.EventHandler(this.picPreviewZoom_Click);
			// 
			// picPreviewSave
			// 
			this.picPreviewSave.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picPreviewSave.Location = new System.Drawing.Point(82, 184);
			this.picPreviewSave.Name = "picPreviewSave";
			this.picPreviewSave.Size = new System.Drawing.Size(16, 16);
			this.picPreviewSave.Click += new System.EventHandler(this.picPreviewSave_Click);
			// 
			// picPreviewPrint
			// 
			this.picPreviewPrint.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picPreviewPrint.Location = new System.Drawing.Point(106, 184);
			this.picPreviewPrint.Name = "picPreviewPrint";
			this.picPreviewPrint.Size = new System.Drawing.Size(16, 16);
			this.picPreviewPrint.Click += new System.EventHandler(this.picPreviewPrint_Click);
			// 
			// picPreviewGrayscale
			// 
			this.picPreviewGrayscale.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picPreviewGrayscale.Location = new System.Drawing.Point(130, 184);
			this.picPreviewGrayscale.Name = "picPreviewGrayscale";
			this.picPreviewGrayscale.Size = new System.Drawing.Size(16, 16);
			this.picPreviewGrayscale.Click += new System.EventHandler(this.picPreviewGrayscale_Click);
			// 
			// picPreviewWatermark
			// 
			this.picPreviewWatermark.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picPreviewWatermark.Location = new System.Drawing.Point(154, 184);
			this.picPreviewWatermark.Name = "picPreviewWatermark";
			this.picPreviewWatermark.Size = new System.Drawing.Size(16, 16);
			this.picPreviewWatermark.Click += new System.EventHandler(this.picPreviewWatermark_Click);
			// 
			// labelPreviewDiscSize
			// 
			this.labelPreviewDiscSize.AutoSize = true;
			this.labelPreviewDiscSize.Location = new System.Drawing.Point(180, 186);
			this.labelPreviewDiscSize.Name = "labelPreviewDiscSize";
			// 
			// propParameters
			// 
			this.propParameters.Location = new System.Drawing.Point(256, 0);
			this.propParameters.Name = "propParameters";
			this.propParameters.Size = new System.Drawing.Size(204, 170);
			this.propParameters.TabIndex = 0;
			this.propParameters.ToolbarVisible = false;
			this.propParameters.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propParameters_PropertyValueChanged);
			this.propParameters.SelectedObjectsChanged += new System.EventHandler(this.propParameters_SelectedObjectsChanged);
			// 
			// linkRemoveAll
			// 
			this.linkRemoveAll.AutoSize = true;
			this.linkRemoveAll.Location = new System.Drawing.Point(256, 174);
			this.linkRemoveAll.Name = "linkRemoveAll";
			this.linkRemoveAll.TabIndex = 1;
			this.linkRemoveAll.Text = "Remove all";
			this.linkRemoveAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRemoveAll_LinkClicked);
			// 
			// linkShowUserVariables
			// 
			this.linkShowUserVariables.AutoSize = true;
			this.linkShowUserVariables.Location = new System.Drawing.Point(256, 192);
			this.linkShowUserVariables.Name = "linkShowUserVariables";
			this.linkShowUserVariables.TabIndex = 2;
			this.linkShowUserVariables.Text = "What can I write in the name?";
			this.linkShowUserVariables.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShowUserVariables_LinkClicked);
			// 
			// labelHeaderBg
			// 
			this.labelHeaderBg.BackColor = System.Drawing.Color.White;
			this.labelHeaderBg.Location = new System.Drawing.Point(2, 24);
			this.labelHeaderBg.Name = "labelHeaderBg";
			this.labelHeaderBg.Size = new System.Drawing.Size(616, 40);
			// 
			// picBottomFrame
			// 
			this.picBottomFrame.Location = new System.Drawing.Point(2, 300);
			this.picBottomFrame.Name = "picBottomFrame";
			this.picBottomFrame.Size = new System.Drawing.Size(616, 38);
			// 
			// picTitleBar
			// 
			this.picTitleBar.BackColor = System.Drawing.Color.SteelBlue;
			this.picTitleBar.Location = new System.Drawing.Point(0, 0);
			this.picTitleBar.Name = "picTitleBar";
			this.picTitleBar.Size = new System.Drawing.Size(620, 22);
			this.picTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTitleBar_MouseDown);
			this.picTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picTitleBar_MouseMove);
			// 
			// picSideFrameTop
			// 
			this.picSideFrameTop.BackColor = System.Drawing.Color.SteelBlue;
			this.picSideFrameTop.Location = new System.Drawing.Point(0, 22);
			this.picSideFrameTop.Name = "picSideFrameTop";
			this.picSideFrameTop.Size = new System.Drawing.Size(620, 2);
			// 
			// picSideFrameBottom
			// 
			this.picSideFrameBottom.BackColor = System.Drawing.Color.SteelBlue;
			this.picSideFrameBottom.Location = new System.Drawing.Point(0, 338);
			this.picSideFrameBottom.Name = "picSideFrameBottom";
			this.picSideFrameBottom.Size = new System.Drawing.Size(620, 2);
			// 
			// picSideFrameLeft
			// 
			this.picSideFrameLeft.BackColor = System.Drawing.Color.SteelBlue;
			this.picSideFrameLeft.Location = new System.Drawing.Point(0, 22);
			this.picSideFrameLeft.Name = "picSideFrameLeft";
			this.picSideFrameLeft.Size = new System.Drawing.Size(2, 318);
			// 
			// picSideFrameRight
			// 
			this.picSideFrameRight.BackColor = System.Drawing.Color.SteelBlue;
			this.picSideFrameRight.Location = new System.Drawing.Point(618, 22);
			this.picSideFrameRight.Name = "picSideFrameRight";
			this.picSideFrameRight.Size = new System.Drawing.Size(2, 318);
			// 
			// tipDesc
			// 
			// 
			// menuItemRestore
			// 
			this.menuItemRestore.Name = "menuItemRestore";
			this.menuItemRestore.Text = "&Restore";
			this.menuItemRestore.Click += new System.EventHandler(this.menuItemRestore_Click);
			// 
			// menuItemExit
			// 
			this.menuItemExit.Name = "menuItemExit";
			this.menuItemExit.Text = "E&xit";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuTrayIcon
			// 
			this.menuTrayIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemRestore,
			this.menuItemExit});
			this.menuTrayIcon.Name = "menuTrayIcon";
			// 
			// trayIcon
			// 
			this.trayIcon.ContextMenuStrip = this.menuTrayIcon;
			this.trayIcon.Text = "SnapShooter 2007";
			this.trayIcon.DoubleClick += new System.EventHandler(this.menuItemRestore_Click);
			// 
			// menuItemNoPlugins
			// 
			this.menuItemNoPlugins.Enabled = false;
			this.menuItemNoPlugins.Name = "menuItemNoPlugins";
			this.menuItemNoPlugins.Text = "No plugins";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// menuItemRemove
			// 
			this.menuItemRemove.Name = "menuItemRemove";
			this.menuItemRemove.Text = "&Remove";
			this.menuItemRemove.Click += new System.EventHandler(this.menuItemRemove_Click);
			// 
			// menuItemPlaceInClipboard
			// 
			this.menuItemPlaceInClipboard.Name = "menuItemPlaceInClipboard";
			this.menuItemPlaceInClipboard.Text = "Place in &clipboard";
			this.menuItemPlaceInClipboard.Click += new System.EventHandler(this.menuItemPlaceInClipboard_Click);
			// 
			// menuPlugins
			// 
			this.menuPlugins.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemNoPlugins,
			this.toolStripSeparator1,
			this.menuItemRemove,
			this.menuItemPlaceInClipboard});
			this.menuPlugins.Name = "menuPlugins";
			// 
			// menuItemShowSettings
			// 
			this.menuItemShowSettings.Name = "menuItemShowSettings";
			this.menuItemShowSettings.Text = "Show settings";
			this.menuItemShowSettings.Click += new System.EventHandler(this.menuItemShowSettings_Click);
			// 
			// menuItemChangeTimeout
			// 
			this.menuItemChangeTimeout.Name = "menuItemChangeTimeout";
			this.menuItemChangeTimeout.Text = "Change &timeout";
			this.menuItemChangeTimeout.Click += new System.EventHandler(this.menuItemChangeTimeout_Click);
			// 
			// menuPluginSettings
			// 
			this.menuPluginSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemShowSettings,
			this.menuItemChangeTimeout});
			this.menuPluginSettings.Name = "menuPluginSettings";
			// 
			// toolStripStatusLabelMode
			// 
			this.toolStripStatusLabelMode.Name = "toolStripStatusLabelMode";
			// 
			// toolStripStatusLabelQueue
			// 
			this.toolStripStatusLabelQueue.Name = "toolStripStatusLabelQueue";
			// 
			// tipDesc tooltips
			// 
			this.tipDesc.SetToolTip(this.picStartHouse, "Start page");
			this.tipDesc.SetToolTip(this.picImageSettings, "Image settings");
			this.tipDesc.SetToolTip(this.picCaptureSettings, "Capture settings");
			this.tipDesc.SetToolTip(this.picProgramSettings, "Program settings");
			this.tipDesc.SetToolTip(this.picAutoUpdate, "Updates");
			this.tipDesc.SetToolTip(this.picHelp, "Help");
			this.tipDesc.SetToolTip(this.picAbout, "About");
			this.tipDesc.SetToolTip(this.picBrowse, "Browse");
			this.tipDesc.SetToolTip(this.picArrowUp, "Move up");
			this.tipDesc.SetToolTip(this.picArrowDown, "Move down");
			this.tipDesc.SetToolTip(this.picPreviewUp, "Previous image");
			this.tipDesc.SetToolTip(this.picPreviewDown, "Next image");
			this.tipDesc.SetToolTip(this.picPreviewRemove, "Remove");
			this.tipDesc.SetToolTip(this.picPreviewUndo, "Undo");
			this.tipDesc.SetToolTip(this.picPreviewZoom, "Zoom");
			this.tipDesc.SetToolTip(this.picPreviewSave, "Save");
			this.tipDesc.SetToolTip(this.picPreviewPrint, "Print");
			this.tipDesc.SetToolTip(this.picPreviewGrayscale, "Grayscale");
			this.tipDesc.SetToolTip(this.picPreviewWatermark, "Watermark");
			this.tipDesc.SetToolTip(this.picMinimize, "Minimize");
			this.tipDesc.SetToolTip(this.picClose, "Close");
			// 
			// MainForm
			// 
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(620, 340);
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.picMinimize);
			this.Controls.Add(this.picClose);
			this.Controls.Add(this.picHeader);
			this.Controls.Add(this.labelHeaderVersion);
			this.Controls.Add(this.picCurrentPage);
			this.Controls.Add(this.picStartHouse);
			this.Controls.Add(this.picImageSettings);
			this.Controls.Add(this.picCaptureSettings);
			this.Controls.Add(this.picProgramSettings);
			this.Controls.Add(this.picAutoUpdate);
			this.Controls.Add(this.linkPlugins);
			this.Controls.Add(this.linkExplicit);
			this.Controls.Add(this.picHelp);
			this.Controls.Add(this.picAbout);
			this.Controls.Add(this.labelStatusTitle);
			this.Controls.Add(this.picStatus);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.picLink);
			this.Controls.Add(this.linkSaveSettings);
			this.Controls.Add(this.panelStartPage);
			this.Controls.Add(this.panelImageSettings);
			this.Controls.Add(this.panelCaptureSettings);
			this.Controls.Add(this.panelProgramSettings);
			this.Controls.Add(this.panelUpdates);
			this.Controls.Add(this.panelPlugins);
			this.Controls.Add(this.panelExplicit);
			this.Controls.Add(this.labelHeaderBg);
			this.Controls.Add(this.picBottomFrame);
			this.Controls.Add(this.picTitleBar);
			this.Controls.Add(this.picSideFrameTop);
			this.Controls.Add(this.picSideFrameBottom);
			this.Controls.Add(this.picSideFrameLeft);
			this.Controls.Add(this.picSideFrameRight);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SnapShooter 2007";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			((System.ComponentModel.ISupportInitialize)(this.trackQuality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panelStartPage.ResumeLayout(false);
			this.panelStartPage.PerformLayout();
			this.panelDownloadPlugins.ResumeLayout(false);
			this.panelDownloadPlugins.PerformLayout();
			this.panelPluginListView.ResumeLayout(false);
			this.panelPluginListView.PerformLayout();
			this.panelDownloadLanguages.ResumeLayout(false);
			this.panelDownloadLanguages.PerformLayout();
			this.panelLanguageListView.ResumeLayout(false);
			this.panelLanguageListView.PerformLayout();
			this.panelReportBug.ResumeLayout(false);
			this.panelReportBug.PerformLayout();
			this.panelReportEmail.ResumeLayout(false);
			this.panelReportEmail.PerformLayout();
			this.panelStats.ResumeLayout(false);
			this.panelStats.PerformLayout();
			this.panelImageSettings.ResumeLayout(false);
			this.panelImageSettings.PerformLayout();
			this.groupFormat.ResumeLayout(false);
			this.groupFormat.PerformLayout();
			this.groupSize.ResumeLayout(false);
			this.groupSize.PerformLayout();
			this.groupName.ResumeLayout(false);
			this.groupName.PerformLayout();
			this.groupFolder.ResumeLayout(false);
			this.groupFolder.PerformLayout();
			this.panelCaptureSettings.ResumeLayout(false);
			this.panelCaptureSettings.PerformLayout();
			this.groupHotkey.ResumeLayout(false);
			this.groupHotkey.PerformLayout();
			this.groupMode.ResumeLayout(false);
			this.groupMode.PerformLayout();
			this.groupMethod.ResumeLayout(false);
			this.groupMethod.PerformLayout();
			this.panelProgramSettings.ResumeLayout(false);
			this.panelProgramSettings.PerformLayout();
			this.groupBehavior.ResumeLayout(false);
			this.groupBehavior.PerformLayout();
			this.groupLanguage.ResumeLayout(false);
			this.groupLanguage.PerformLayout();
			this.groupDebug.ResumeLayout(false);
			this.groupDebug.PerformLayout();
			this.panelUpdates.ResumeLayout(false);
			this.panelUpdates.PerformLayout();
			this.groupUpdating.ResumeLayout(false);
			this.groupUpdating.PerformLayout();
			this.groupDownload.ResumeLayout(false);
			this.groupDownload.PerformLayout();
			this.panelUpdateProgress.ResumeLayout(false);
			this.panelUpdateProgress.PerformLayout();
			this.panelPlugins.ResumeLayout(false);
			this.panelPlugins.PerformLayout();
			this.panelExplicit.ResumeLayout(false);
			this.panelExplicit.PerformLayout();
			this.groupPreview.ResumeLayout(false);
			this.groupPreview.PerformLayout();
			this.menuTrayIcon.ResumeLayout(false);
			this.menuPlugins.ResumeLayout(false);
			this.menuPluginSettings.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
