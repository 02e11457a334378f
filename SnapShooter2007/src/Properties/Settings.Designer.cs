namespace SnapShooter_2007.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool radioBMP_Checked {
            get {
                return ((bool)(this["radioBMP_Checked"]));
            }
            set {
                this["radioBMP_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool radioGIF_Checked {
            get {
                return ((bool)(this["radioGIF_Checked"]));
            }
            set {
                this["radioGIF_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool radioPNG_Checked {
            get {
                return ((bool)(this["radioPNG_Checked"]));
            }
            set {
                this["radioPNG_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool radioTIFF_Checked {
            get {
                return ((bool)(this["radioTIFF_Checked"]));
            }
            set {
                this["radioTIFF_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool radioJPG_Checked {
            get {
                return ((bool)(this["radioJPG_Checked"]));
            }
            set {
                this["radioJPG_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int trackQuality_Value {
            get {
                return ((int)(this["trackQuality_Value"]));
            }
            set {
                this["trackQuality_Value"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public string labelQuality_Text {
            get {
                return ((string)(this["labelQuality_Text"]));
            }
            set {
                this["labelQuality_Text"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textFolder_Text {
            get {
                return ((string)(this["textFolder_Text"]));
            }
            set {
                this["textFolder_Text"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("shot {#t}")]
        public string textName_Text {
            get {
                return ((string)(this["textName_Text"]));
            }
            set {
                this["textName_Text"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string textWidth_Text {
            get {
                return ((string)(this["textWidth_Text"]));
            }
            set {
                this["textWidth_Text"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string textHeight_Text {
            get {
                return ((string)(this["textHeight_Text"]));
            }
            set {
                this["textHeight_Text"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PrintScreen")]
        public string listHotkeys_SelectedItem {
            get {
                return ((string)(this["listHotkeys_SelectedItem"]));
            }
            set {
                this["listHotkeys_SelectedItem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkShift_Checked {
            get {
                return ((bool)(this["checkShift_Checked"]));
            }
            set {
                this["checkShift_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkCtrl_Checked {
            get {
                return ((bool)(this["checkCtrl_Checked"]));
            }
            set {
                this["checkCtrl_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool radioCaptureAutomatic_Checked {
            get {
                return ((bool)(this["radioCaptureAutomatic_Checked"]));
            }
            set {
                this["radioCaptureAutomatic_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool radioCaptureNormal_Checked {
            get {
                return ((bool)(this["radioCaptureNormal_Checked"]));
            }
            set {
                this["radioCaptureNormal_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool radioCaptureExplicit_Checked {
            get {
                return ((bool)(this["radioCaptureExplicit_Checked"]));
            }
            set {
                this["radioCaptureExplicit_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public decimal numInterval_Value {
            get {
                return ((decimal)(this["numInterval_Value"]));
            }
            set {
                this["numInterval_Value"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int listInterval_SelectedIndex {
            get {
                return ((int)(this["listInterval_SelectedIndex"]));
            }
            set {
                this["listInterval_SelectedIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool radioCaptureScreen_Checked {
            get {
                return ((bool)(this["radioCaptureScreen_Checked"]));
            }
            set {
                this["radioCaptureScreen_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool radioCaptureWindow_Checked {
            get {
                return ((bool)(this["radioCaptureWindow_Checked"]));
            }
            set {
                this["radioCaptureWindow_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Primary")]
        public string listScreens_SelectedItem {
            get {
                return ((string)(this["listScreens_SelectedItem"]));
            }
            set {
                this["listScreens_SelectedItem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkCombine_Checked {
            get {
                return ((bool)(this["checkCombine_Checked"]));
            }
            set {
                this["checkCombine_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkCaptureTaskbar_Checked {
            get {
                return ((bool)(this["checkCaptureTaskbar_Checked"]));
            }
            set {
                this["checkCaptureTaskbar_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkMousePointer_Checked {
            get {
                return ((bool)(this["checkMousePointer_Checked"]));
            }
            set {
                this["checkMousePointer_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkClipboard_Checked {
            get {
                return ((bool)(this["checkClipboard_Checked"]));
            }
            set {
                this["checkClipboard_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkCaptureClientArea_Checked {
            get {
                return ((bool)(this["checkCaptureClientArea_Checked"]));
            }
            set {
                this["checkCaptureClientArea_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkMinimizeToTray_Checked {
            get {
                return ((bool)(this["checkMinimizeToTray_Checked"]));
            }
            set {
                this["checkMinimizeToTray_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkStartOnWindowsStart_Checked {
            get {
                return ((bool)(this["checkStartOnWindowsStart_Checked"]));
            }
            set {
                this["checkStartOnWindowsStart_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkToolTips_Checked {
            get {
                return ((bool)(this["checkToolTips_Checked"]));
            }
            set {
                this["checkToolTips_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkUpdateOnStart_Checked {
            get {
                return ((bool)(this["checkUpdateOnStart_Checked"]));
            }
            set {
                this["checkUpdateOnStart_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkUseOnlineHelp_Checked {
            get {
                return ((bool)(this["checkUseOnlineHelp_Checked"]));
            }
            set {
                this["checkUseOnlineHelp_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool checkDisableLog_Checked {
            get {
                return ((bool)(this["checkDisableLog_Checked"]));
            }
            set {
                this["checkDisableLog_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkSilentPlugins_Checked {
            get {
                return ((bool)(this["checkSilentPlugins_Checked"]));
            }
            set {
                this["checkSilentPlugins_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English")]
        public string listLanguages_SelectedItem {
            get {
                return ((string)(this["listLanguages_SelectedItem"]));
            }
            set {
                this["listLanguages_SelectedItem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkPredictSize_Checked {
            get {
                return ((bool)(this["checkPredictSize_Checked"]));
            }
            set {
                this["checkPredictSize_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool checkReportBugSendInfo_Checked {
            get {
                return ((bool)(this["checkReportBugSendInfo_Checked"]));
            }
            set {
                this["checkReportBugSendInfo_Checked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1900-01-01")]
        public global::System.DateTime dateLastTime {
            get {
                return ((global::System.DateTime)(this["dateLastTime"]));
            }
            set {
                this["dateLastTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1900-01-01")]
        public global::System.DateTime dateLastInstall {
            get {
                return ((global::System.DateTime)(this["dateLastInstall"]));
            }
            set {
                this["dateLastInstall"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string listApplicationServers_SelectedItem {
            get {
                return ((string)(this["listApplicationServers_SelectedItem"]));
            }
            set {
                this["listApplicationServers_SelectedItem"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int numCurrentPage {
            get {
                return ((int)(this["numCurrentPage"]));
            }
            set {
                this["numCurrentPage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int numCurrentStartPage {
            get {
                return ((int)(this["numCurrentStartPage"]));
            }
            set {
                this["numCurrentStartPage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int numImagesTotal {
            get {
                return ((int)(this["numImagesTotal"]));
            }
            set {
                this["numImagesTotal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int numImagesToday {
            get {
                return ((int)(this["numImagesToday"]));
            }
            set {
                this["numImagesToday"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int numImagesThisWeek {
            get {
                return ((int)(this["numImagesThisWeek"]));
            }
            set {
                this["numImagesThisWeek"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int numImagesThisMonth {
            get {
                return ((int)(this["numImagesThisMonth"]));
            }
            set {
                this["numImagesThisMonth"] = value;
            }
        }
    }
}
