/*
 * Part of the main settings window that hooks the form into the Windows clipboard viewer chain,
 * releases its designer components, and declares the form's controls and runtime state. Clipboard
 * notifications reach WndProc, which hands each change to SystemManager.captureClipboard and then
 * forwards the message to the viewer held in nextClipboardViewer. That handle is the one piece of
 * state the chain logic shares: WndProc reads it for forwarding and rewrites it when the next
 * viewer leaves. The three user32 imports are the Win32 calls needed to join the chain, leave it,
 * and forward messages along it.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Resources;
using System.Collections.Generic;

using External;
using SnapShooter_2007.Properties;

#endregion

namespace SnapShooter_2007 {
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds the given window to the clipboard viewer chain and returns the handle of the viewer
        /// that was first before it. That returned handle is the value nextClipboardViewer must
        /// hold, because the chain only works if every viewer forwards to its successor.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetClipboardViewer(IntPtr hwndNewViewer);

        /// <summary>
        /// Removes hwndRemove from the chain and links hwndNewNext in its place. A viewer leaving
        /// the chain passes its own successor as hwndNewNext so the viewers after it stay
        /// reachable.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ChangeClipboardChain(IntPtr hwndRemove,
                   IntPtr hwndNewNext);

        /// <summary>
        /// Synchronous send: the call returns only after the target window has handled the message.
        /// WndProc uses it to pass both clipboard messages to the next viewer.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg,
                   IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is only non-null when the designer placed container-owned components on
            // the form, so the check avoids a null dereference. When disposing is false the call
            // comes from the finalizer, where other managed objects must not be touched.
            if (disposing && (components != null))
            {
                // Disposing the container disposes each component that was added to it.
                components.Dispose();
            }

            // Must run in both cases so the base Form can release its window handle and child
            // controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// WM_DRAWCLIPBOARD (0x308, the clipboard changed) goes to SystemManager.captureClipboard
        /// and on down the chain; WM_CHANGECBCHAIN (0x30D) relinks the chain when the next viewer
        /// leaves it, or passes the message on.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Capturing comes before forwarding, so this window handles the new clipboard content
            // before viewers further down the chain. Neither clipboard message reaches
            // base.WndProc.
            if (m.Msg == 0x308)
            {
                // Runs on the UI thread inside message handling, so the next viewer is not
                // notified until the capture returns.
                SystemManager.captureClipboard();
                // Forwarding keeps the chain intact; without it, every viewer registered after
                // this one would stop seeing clipboard changes.
                SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
            }
            else if (m.Msg == 0x30D && m.WParam == nextClipboardViewer)
                nextClipboardViewer = m.LParam;
            else if (m.Msg == 0x30D)
                SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Container the designer uses for components such as the tool tip and tray icon; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Designer-created controls; their layout and event wiring come from InitializeComponent,
        /// so these fields stay null until it has run.
        /// </summary>
        private System.Windows.Forms.Label labelHeaderBg;
        private System.Windows.Forms.GroupBox groupFormat;
        private System.Windows.Forms.GroupBox groupSize;
        private External.NumberBox textHeight;
        private System.Windows.Forms.Label labelX;
        private External.NumberBox textWidth;
        private System.Windows.Forms.GroupBox groupName;
        /// <summary>
        /// Free-form file name entry whose behaviour comes from the External control type.
        /// </summary>
        private External.FilenameBox textName;
        private System.Windows.Forms.GroupBox groupFolder;
        private System.Windows.Forms.Label labelFreeSpace;
        /// <summary>
        /// Target folder path. labelFreeSpace beside it is the natural place to report disk space
        /// for this folder.
        /// </summary>
        private System.Windows.Forms.TextBox textFolder;
        private System.Windows.Forms.Panel panelImageSettings;
        private System.Windows.Forms.GroupBox groupHotkey;
        private System.Windows.Forms.GroupBox groupMethod;
        private System.Windows.Forms.Panel panelCaptureSettings;
        private System.Windows.Forms.GroupBox groupBehavior;
        private System.Windows.Forms.CheckBox checkMinimizeToTray;
        private System.Windows.Forms.CheckBox checkStartOnWindowsStart;
        private System.Windows.Forms.GroupBox groupDebug;
        private System.Windows.Forms.CheckBox checkDisableLog;
        private System.Windows.Forms.GroupBox groupLanguage;
        private System.Windows.Forms.ComboBox listLanguages;
        private System.Windows.Forms.Panel panelProgramSettings;
        private System.Windows.Forms.Label labelCurrentVersionNumber;        
        private System.Windows.Forms.Panel panelUpdates;
        private System.Windows.Forms.Label labelFreeSpaceText;
        private System.Windows.Forms.GroupBox groupMode;
        private System.Windows.Forms.Label lblEvery;
        private System.Windows.Forms.Panel panelStartPage;
        /// <summary>
        /// PictureButton controls from the External library act as image-based buttons for the side
        /// navigation and the preview toolbar.
        /// </summary>
        private External.PictureButton picBrowse;
        private System.Windows.Forms.PictureBox picCurrentPage;
        private System.Windows.Forms.PictureBox picLink;
        private System.Windows.Forms.PictureBox picSideFrameTop;
        private System.Windows.Forms.PictureBox picSideFrameBottom;
        private System.Windows.Forms.PictureBox picSideFrameLeft;
        private System.Windows.Forms.PictureBox picSideFrameRight;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picMinimize;
        private System.Windows.Forms.PictureBox picTitleBar;
        private External.PictureButton picHelp;
        private External.PictureButton picAbout;
        private External.PictureButton picAutoUpdate;
        private External.PictureButton picProgramSettings;
        private External.PictureButton picCaptureSettings;
        private External.PictureButton picImageSettings;
        private External.PictureButton picStartHouse;
        private System.Windows.Forms.RadioButton radioBMP;
        private System.Windows.Forms.RadioButton radioJPG;
        private System.Windows.Forms.RadioButton radioTIFF;
        private System.Windows.Forms.RadioButton radioGIF;
        private System.Windows.Forms.RadioButton radioPNG;
        private System.Windows.Forms.ComboBox listHotkeys;
        private System.Windows.Forms.CheckBox checkMousePointer;
        private System.Windows.Forms.RadioButton radioCaptureWindow;
        private System.Windows.Forms.RadioButton radioCaptureScreen;
        private System.Windows.Forms.ComboBox listInterval;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.Label labelQualityValue;
        private System.Windows.Forms.TrackBar trackQuality;
        private System.Windows.Forms.PictureBox picBottomFrame;
        private System.Windows.Forms.PictureBox picLinkHotkey;
        private System.Windows.Forms.Label labelStatusTitle;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.LinkLabel linkCheckUpdates;
        private System.Windows.Forms.CheckBox checkToolTips;
        private System.Windows.Forms.GroupBox groupUpdating;
        private System.Windows.Forms.CheckBox checkUpdateOnStart;
        private System.Windows.Forms.ToolTip tipDesc;
        private System.Windows.Forms.Label labelHeaderVersion;
        private System.Windows.Forms.LinkLabel linkUserVariables;
        private System.Windows.Forms.LinkLabel linkSaveSettings;
        /// <summary>
        /// Tray icon with its context menu menuTrayIcon, which offers Restore and Exit items.
        /// </summary>
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.ContextMenuStrip menuTrayIcon;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.ToolStripMenuItem menuItemRestore;
        private System.Windows.Forms.RadioButton radioCaptureNormal;                        // For: Normal
        private System.Windows.Forms.RadioButton radioCaptureExplicit;                      // For: Explicit
        private System.Windows.Forms.RadioButton radioCaptureAutomatic;                     // For: Automatic
        private System.Windows.Forms.LinkLabel linkResetDefaults;
        private System.Windows.Forms.CheckBox checkCaptureTaskbar;
        private System.Windows.Forms.ComboBox listScreens;
        private System.Windows.Forms.CheckBox checkCombine;
        private System.Windows.Forms.LinkLabel linkPlugins;
        private System.Windows.Forms.Panel panelPlugins;
        private System.Windows.Forms.ListView listPlugins;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnVersion;
        private System.Windows.Forms.ColumnHeader columnAuthor;
        private System.Windows.Forms.ColumnHeader columnDescription;
        private System.Windows.Forms.Label labelPluginInstructions;
        private System.Windows.Forms.ColumnHeader columnFile;
        private System.Windows.Forms.PictureBox picArrowUp;
        private System.Windows.Forms.PictureBox picArrowDown;        
        private System.Windows.Forms.Label labelQuality;        
        private System.Windows.Forms.CheckBox checkSilentPlugins;
        private System.Windows.Forms.CheckBox checkCtrl;
        private System.Windows.Forms.CheckBox checkShift;
        private System.Windows.Forms.CheckBox checkClipboard;
        private System.Windows.Forms.Panel panelExplicit;
        private System.Windows.Forms.GroupBox groupPreview;        
        private System.Windows.Forms.LinkLabel linkRemoveAll;
        private System.Windows.Forms.LinkLabel linkShowUserVariables;
        /// <summary>
        /// PropertyGrid that shows an object's public properties for editing; which object is shown
        /// depends on what is assigned to its SelectedObject.
        /// </summary>
        private System.Windows.Forms.PropertyGrid propParameters;
        private System.Windows.Forms.LinkLabel linkExplicit;
        private System.Windows.Forms.ProgressBar progressUpdates;
        private System.Windows.Forms.Label labelUpdateStatus;
        private System.Windows.Forms.Panel panelUpdateProgress;
        private System.Windows.Forms.Label labelUpdatePercentage;
        private System.Windows.Forms.Label labelApplicationServer;
        private System.Windows.Forms.ComboBox listApplicationServers;
        private External.PictureButton picPreviewUp;
        private External.PictureButton picPreviewDown;
        private System.Windows.Forms.Label labelExplicitNumber;
        /// <summary>
        /// Preview control from the External library, paired with the up, down, remove, undo, zoom,
        /// save, print, grayscale and watermark buttons that follow.
        /// </summary>
        private External.ImagePreviewer picPreview;
        private System.Windows.Forms.ContextMenuStrip menuPlugins;
        private System.Windows.Forms.ToolStripMenuItem menuItemPlaceInClipboard;
        private System.Windows.Forms.ToolStripMenuItem menuItemRemove;
        private System.Windows.Forms.ToolStripMenuItem menuItemNoPlugins;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private External.PictureButton picPreviewRemove;
        private External.PictureButton picPreviewUndo;
        private External.PictureButton picPreviewZoom;
        private External.PictureButton picPreviewSave;
        private External.PictureButton picPreviewPrint;
        private External.PictureButton picPreviewGrayscale;
        private External.PictureButton picPreviewWatermark;
        private System.Windows.Forms.CheckBox checkCaptureClientArea;
        private System.Windows.Forms.GroupBox groupDownload;        
        private System.Windows.Forms.Label labelPreviewDiscSize;
        private System.Windows.Forms.CheckBox checkPredictSize;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelQueue;        
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMode;
        private System.Windows.Forms.LinkLabel linkSendEmail;
        private System.Windows.Forms.LinkLabel linkReportBug;
        private System.Windows.Forms.LinkLabel linkDownloadLanguages;
        private System.Windows.Forms.LinkLabel linkDownloadPlugins;
        private System.Windows.Forms.PictureBox picDownloadSmall;
        private System.Windows.Forms.PictureBox picReportSmall;
        private System.Windows.Forms.LinkLabel linkStats;
        private System.Windows.Forms.PictureBox picStatsSmall;        
        private System.Windows.Forms.Panel panelDownloadPlugins;
        private System.Windows.Forms.PictureBox pictureBox1;        
        private System.Windows.Forms.Panel panelReportBug;
        private System.Windows.Forms.PictureBox pictureBox2;        
        private System.Windows.Forms.Panel panelStats;
        private System.Windows.Forms.PictureBox pictureBox3;        
        private System.Windows.Forms.Panel panelDownloadLanguages;
        private System.Windows.Forms.PictureBox pictureBox5;        
        private System.Windows.Forms.Panel panelReportEmail;
        private System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// FlowLayoutPanel stacks its children in order, wrapping them as needed; the plugin and
        /// language download lists use one each.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel panelPluginListView;
        private System.Windows.Forms.LinkLabel linkInstallPlugin;
        private System.Windows.Forms.LinkLabel linkDownloadPlugin;
        private System.Windows.Forms.LinkLabel linkRefreshPlugins;
        private System.Windows.Forms.Label labelDownloadPluginsHeading;
        private System.Windows.Forms.ProgressBar progressInstallPlugin;
        private System.Windows.Forms.Label labelInstallPluginProgress;
        private System.Windows.Forms.Label labelInstallLanguageProgress;
        private System.Windows.Forms.ProgressBar progressInstallLanguage;
        private System.Windows.Forms.LinkLabel linkRefreshLanguages;
        private System.Windows.Forms.Label labelDownloadLanguagesHeading;
        private System.Windows.Forms.LinkLabel linkDownloadLanguage;
        private System.Windows.Forms.LinkLabel linkInstallLanguage;
        private System.Windows.Forms.FlowLayoutPanel panelLanguageListView;
        private System.Windows.Forms.TextBox textReportEmailSubject;
        private System.Windows.Forms.TextBox textReportEmailBody;
        private System.Windows.Forms.LinkLabel linkReportEmailSend;
        private System.Windows.Forms.Label labelReportEmailHeading;
        private System.Windows.Forms.Label labelReportBugHeading;
        private System.Windows.Forms.LinkLabel linkReportBugSend;
        private System.Windows.Forms.TextBox textBugSymptoms;
        private System.Windows.Forms.TextBox textBugName;
        private System.Windows.Forms.CheckBox checkReportBugSendInfo;
        private System.Windows.Forms.TextBox textBugSolution;
        private System.Windows.Forms.LinkLabel linkReportBugGotoList;
        /// <summary>
        /// Bar chart control paired with barObjects below and linkStatsResetCounters for the
        /// statistics page.
        /// </summary>
        private BarChartPanel barChartPanel1;
        private TextBox textReportBugSubmitter;
        private TextBox textReportEmailReplyTo;
        private LinkLabel linkStatsResetCounters;
        private LinkLabel linkGetMoreLanguages;
        private Label labelStatisticsHeading;        
        private ColumnHeader columnContact;
        private CheckBox checkUseOnlineHelp;
        private ContextMenuStrip menuPluginSettings;
        private ToolStripMenuItem menuItemChangeTimeout;
        private PictureBox picHeader;
        private ProgressBar progressEmail;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox9;
        private ProgressBar progressBug;
        private ToolStripMenuItem menuItemShowSettings;

        /// <summary>
        /// Looks up resources by MainForm's full type name, meaning the form's own resource file
        /// plus any satellite assembly for the current UI culture. Strings read through it follow
        /// the thread's culture when they are fetched.
        /// </summary>
        private ResourceManager resourceManager =
                               new ResourceManager(typeof(MainForm));

        /// <summary>
        /// Separate thread for the splash display, so the splash can be shown without blocking the
        /// form's own thread.
        /// </summary>
        private Thread splashThread;
        /// <summary>
        /// Kept as a field rather than a local so an in-progress download can still be reached
        /// while it runs asynchronously.
        /// </summary>
        private System.Net.WebClient webClientUpdate;
        /// <summary>
        /// Second WebClient, kept apart from webClientUpdate, so extension downloads do not share a
        /// client with the update check.
        /// </summary>
        private System.Net.WebClient webClientExtensions;
        /// <summary>
        /// Files collected for an update run; the list is null until something assigns it.
        /// </summary>
        private List<UpdateFile> updateFiles;
        /// <summary>
        /// Starts false; a loop or callback that processes updateFiles can read it to decide
        /// whether to stop.
        /// </summary>
        private bool abortUpdate = false;
        /// <summary>
        /// Screen point recorded when the custom title bar is grabbed; moving the form by the
        /// difference between it and the current cursor gives the drag offset. For example, a grab
        /// at (100, 20) followed by a cursor at (130, 25) shifts the form by (30, 5).
        /// </summary>
        private Point grabPoint;
        /// <summary>
        /// Dialog reused for choosing the target folder shown in textFolder.
        /// </summary>
        private FolderBrowserDialog browseDialog;
        /// <summary>
        /// Comparer state for the plugin list, kept in a field so the same sorter can be reassigned
        /// when another column is chosen.
        /// </summary>
        private PluginSorter pluginSorter;
        /// <summary>
        /// IntPtr.Zero until the form joins the chain. WndProc forwards both clipboard messages to
        /// this handle and replaces it with LParam when WM_CHANGECBCHAIN reports that this exact
        /// window is leaving. For example, with chain A→B→C and this form as A, removing B sends
        /// wParam=B, lParam=C, so the field becomes C.
        /// </summary>
        private IntPtr nextClipboardViewer;
        /// <summary>
        /// Data for barChartPanel1, one entry per bar drawn.
        /// </summary>
        private BarObject[] barObjects;
        /// <summary>
        /// Mail client used by the email report page; linkReportEmailSend and progressEmail belong
        /// to the same page.
        /// </summary>
        private System.Net.Mail.SmtpClient smtpClient;
        /// <summary>
        /// Delegate kept in a field so the same instance can be passed to Invoke when the status
        /// strip has to be refreshed from a non-UI thread.
        /// </summary>
        private RefreshStatusStripFunc refreshStatusStripFunc;
    }
}
