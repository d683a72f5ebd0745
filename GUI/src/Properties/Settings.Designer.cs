namespace GUI.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ExpandedCategories {
            get {
                return ((string)(this["ExpandedCategories"]));
            }
            set {
                this["ExpandedCategories"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Point Location {
            get {
                return ((global::System.Drawing.Point)(this["Location"]));
            }
            set {
                this["Location"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("210, 440")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Size Size {
            get {
                return ((global::System.Drawing.Size)(this["Size"]));
            }
            set {
                this["Size"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Point ContactListLocation {
            get {
                return ((global::System.Drawing.Point)(this["ContactListLocation"]));
            }
            set {
                this["ContactListLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Size ContactListSize {
            get {
                return ((global::System.Drawing.Size)(this["ContactListSize"]));
            }
            set {
                this["ContactListSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\RalreLix\\GWTalk")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string RegistryKey {
            get {
                return ((string)(this["RegistryKey"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AppDir")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string RegistryAppDir {
            get {
                return ((string)(this["RegistryAppDir"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SearchFilter {
            get {
                return ((int)(this["SearchFilter"]));
            }
            set {
                this["SearchFilter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ContactsSorting {
            get {
                return ((int)(this["ContactsSorting"]));
            }
            set {
                this["ContactsSorting"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int GWCont_X {
            get {
                return ((int)(this["GWCont_X"]));
            }
            set {
                this["GWCont_X"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int GWCont_Y {
            get {
                return ((int)(this["GWCont_Y"]));
            }
            set {
                this["GWCont_Y"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int GWCont_H {
            get {
                return ((int)(this["GWCont_H"]));
            }
            set {
                this["GWCont_H"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int GWCont_W {
            get {
                return ((int)(this["GWCont_W"]));
            }
            set {
                this["GWCont_W"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Size HistoryFormSize {
            get {
                return ((global::System.Drawing.Size)(this["HistoryFormSize"]));
            }
            set {
                this["HistoryFormSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Point HistoryFofmLocation {
            get {
                return ((global::System.Drawing.Point)(this["HistoryFofmLocation"]));
            }
            set {
                this["HistoryFofmLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool UpgradeRequired {
            get {
                return ((bool)(this["UpgradeRequired"]));
            }
            set {
                this["UpgradeRequired"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ShowAvatarOfUser {
            get {
                return ((bool)(this["ShowAvatarOfUser"]));
            }
            set {
                this["ShowAvatarOfUser"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SplitSize {
            get {
                return ((int)(this["SplitSize"]));
            }
            set {
                this["SplitSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ShowCloseMessage {
            get {
                return ((bool)(this["ShowCloseMessage"]));
            }
            set {
                this["ShowCloseMessage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool FSavedServersInJumpList {
            get {
                return ((bool)(this["FSavedServersInJumpList"]));
            }
            set {
                this["FSavedServersInJumpList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://services1.example/GWTalkRegistration.asmx")]
        public string GUI_eu_ralrelix_gwtalk_GWTalkService {
            get {
                return ((string)(this["GUI_eu_ralrelix_gwtalk_GWTalkService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0} {1}")]
        public string IncomingTitleTemplate {
            get {
                return ((string)(this["IncomingTitleTemplate"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0} {1}")]
        public string OutgoingTitleTemplate {
            get {
                return ((string)(this["OutgoingTitleTemplate"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("net.tcp://history-services.example/GwtalkHistory.svc")]
        public string HistoryServiceUrl {
            get {
                return ((string)(this["HistoryServiceUrl"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://sms1.example/SKySMSService.asmx")]
        public string GUI_eu_ralrelix_sms_SMSService {
            get {
                return ((string)(this["GUI_eu_ralrelix_sms_SMSService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://ws.statistics.example:443/public_ws")]
        public string StatisticServiceUrl {
            get {
                return ((string)(this["StatisticServiceUrl"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point PopupMenuCall {
            get {
                return ((global::System.Drawing.Point)(this["PopupMenuCall"]));
            }
            set {
                this["PopupMenuCall"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Speakerphone {
            get {
                return ((bool)(this["Speakerphone"]));
            }
            set {
                this["Speakerphone"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ContactListAttached {
            get {
                return ((bool)(this["ContactListAttached"]));
            }
            set {
                this["ContactListAttached"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SFCont_X {
            get {
                return ((int)(this["SFCont_X"]));
            }
            set {
                this["SFCont_X"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SFCont_Y {
            get {
                return ((int)(this["SFCont_Y"]));
            }
            set {
                this["SFCont_Y"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SFCont_H {
            get {
                return ((int)(this["SFCont_H"]));
            }
            set {
                this["SFCont_H"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SFCont_W {
            get {
                return ((int)(this["SFCont_W"]));
            }
            set {
                this["SFCont_W"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool IncomingAutoGainControl {
            get {
                return ((bool)(this["IncomingAutoGainControl"]));
            }
            set {
                this["IncomingAutoGainControl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool HeadsetMicrophoneAutoGainControl {
            get {
                return ((bool)(this["HeadsetMicrophoneAutoGainControl"]));
            }
            set {
                this["HeadsetMicrophoneAutoGainControl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool SpeakerphoneMicrophoneAutoGainControl {
            get {
                return ((bool)(this["SpeakerphoneMicrophoneAutoGainControl"]));
            }
            set {
                this["SpeakerphoneMicrophoneAutoGainControl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SpeakerphoneMicrophoneVolume {
            get {
                return ((int)(this["SpeakerphoneMicrophoneVolume"]));
            }
            set {
                this["SpeakerphoneMicrophoneVolume"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SpeakerphoneSpeakerVolume {
            get {
                return ((int)(this["SpeakerphoneSpeakerVolume"]));
            }
            set {
                this["SpeakerphoneSpeakerVolume"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int HeadsetSpeakerVolume {
            get {
                return ((int)(this["HeadsetSpeakerVolume"]));
            }
            set {
                this["HeadsetSpeakerVolume"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int HeadsetMicrophoneVolume {
            get {
                return ((int)(this["HeadsetMicrophoneVolume"]));
            }
            set {
                this["HeadsetMicrophoneVolume"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Today")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::ElleLia.Enums.FilterPeriod CallHistoryPeriod {
            get {
                return ((global::ElleLia.Enums.FilterPeriod)(this["CallHistoryPeriod"]));
            }
            set {
                this["CallHistoryPeriod"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Today")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::ElleLia.Enums.FilterPeriod SmsHistoryPeriod {
            get {
                return ((global::ElleLia.Enums.FilterPeriod)(this["SmsHistoryPeriod"]));
            }
            set {
                this["SmsHistoryPeriod"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12/11/2012 16:54:00")]
        public global::System.DateTime CallStartDate {
            get {
                return ((global::System.DateTime)(this["CallStartDate"]));
            }
            set {
                this["CallStartDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12/11/2012 16:54:00")]
        public global::System.DateTime CallEndDate {
            get {
                return ((global::System.DateTime)(this["CallEndDate"]));
            }
            set {
                this["CallEndDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12/11/2012 16:55:00")]
        public global::System.DateTime SmsStartDate {
            get {
                return ((global::System.DateTime)(this["SmsStartDate"]));
            }
            set {
                this["SmsStartDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12/11/2012 16:56:00")]
        public global::System.DateTime SmsEndDate {
            get {
                return ((global::System.DateTime)(this["SmsEndDate"]));
            }
            set {
                this["SmsEndDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Today")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::ElleLia.Enums.FilterPeriod ContactHistotyPeriod {
            get {
                return ((global::ElleLia.Enums.FilterPeriod)(this["ContactHistotyPeriod"]));
            }
            set {
                this["ContactHistotyPeriod"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/03/2013 14:40:00")]
        public global::System.DateTime ContactHistoryStartDate {
            get {
                return ((global::System.DateTime)(this["ContactHistoryStartDate"]));
            }
            set {
                this["ContactHistoryStartDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/03/2013 14:40:00")]
        public global::System.DateTime ContactHistoryEndDate {
            get {
                return ((global::System.DateTime)(this["ContactHistoryEndDate"]));
            }
            set {
                this["ContactHistoryEndDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point LogFormLocatoin {
            get {
                return ((global::System.Drawing.Point)(this["LogFormLocatoin"]));
            }
            set {
                this["LogFormLocatoin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Size LogFormSize {
            get {
                return ((global::System.Drawing.Size)(this["LogFormSize"]));
            }
            set {
                this["LogFormSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.or" +
            "g/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <str" +
            "ing>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <strin" +
            "g>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <string" +
            ">true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <string>t" +
            "rue</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n</ArrayOfStrin" +
            "g>")]
        public global::System.Collections.Specialized.StringCollection GWContactsColumns {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["GWContactsColumns"]));
            }
            set {
                this["GWContactsColumns"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3." +
            "org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <" +
            "string>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <s" +
            "tring>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <st" +
            "ring>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n</Array" +
            "OfString>")]
        public global::System.Collections.Specialized.StringCollection GWContactsColumnsDefault {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["GWContactsColumnsDefault"]));
            }
            set {
                this["GWContactsColumnsDefault"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3." +
            "org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <" +
            "string>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <s" +
            "tring>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <st" +
            "ring>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n</Array" +
            "OfString>")]
        public global::System.Collections.Specialized.StringCollection SFContactsColumns {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SFContactsColumns"]));
            }
            set {
                this["SFContactsColumns"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3." +
            "org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <" +
            "string>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <s" +
            "tring>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n  <st" +
            "ring>true</string>\r\n  <string>true</string>\r\n  <string>true</string>\r\n</Array" +
            "OfString>")]
        public global::System.Collections.Specialized.StringCollection SFContactsColumnsDefault {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SFContactsColumnsDefault"]));
            }
            set {
                this["SFContactsColumnsDefault"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200,200,550,300")]
        public global::System.Windows.Rect SmsHistoryWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["SmsHistoryWindowPos"]));
            }
            set {
                this["SmsHistoryWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100,200,660,360")]
        public global::System.Windows.Rect CallsHistoryWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["CallsHistoryWindowPos"]));
            }
            set {
                this["CallsHistoryWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100,100,600,450")]
        public global::System.Windows.Rect SettingWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["SettingWindowPos"]));
            }
            set {
                this["SettingWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100,100,250,300")]
        public global::System.Windows.Rect SmsWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["SmsWindowPos"]));
            }
            set {
                this["SmsWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100,100,523,581")]
        public global::System.Windows.Rect ActivityWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["ActivityWindowPos"]));
            }
            set {
                this["ActivityWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100,100,450,0")]
        public global::System.Windows.Rect CallsWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["CallsWindowPos"]));
            }
            set {
                this["CallsWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ONLINE")]
        public string SkypeUserPresence {
            get {
                return ((string)(this["SkypeUserPresence"]));
            }
            set {
                this["SkypeUserPresence"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100,100,420,600")]
        public global::System.Windows.Rect ContactDeteilsWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["ContactDeteilsWindowPos"]));
            }
            set {
                this["ContactDeteilsWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,0,0")]
        public global::System.Windows.Rect FileTransferHistoryWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["FileTransferHistoryWindowPos"]));
            }
            set {
                this["FileTransferHistoryWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,0,0")]
        public global::System.Windows.Rect CommunicationCheckWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["CommunicationCheckWindowPos"]));
            }
            set {
                this["CommunicationCheckWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,0,0")]
        public global::System.Windows.Rect CommunicationCheckWindowErrorPos {
            get {
                return ((global::System.Windows.Rect)(this["CommunicationCheckWindowErrorPos"]));
            }
            set {
                this["CommunicationCheckWindowErrorPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,0,0")]
        public global::System.Windows.Rect MainWindow {
            get {
                return ((global::System.Windows.Rect)(this["MainWindow"]));
            }
            set {
                this["MainWindow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,0,0")]
        public global::System.Windows.Rect ChatWindow {
            get {
                return ((global::System.Windows.Rect)(this["ChatWindow"]));
            }
            set {
                this["ChatWindow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,0,0")]
        public global::System.Windows.Rect VisualLodWindow {
            get {
                return ((global::System.Windows.Rect)(this["VisualLodWindow"]));
            }
            set {
                this["VisualLodWindow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateSettings {
            get {
                return ((bool)(this["UpdateSettings"]));
            }
            set {
                this["UpdateSettings"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,200,300")]
        public global::System.Windows.Rect NotesWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["NotesWindowPos"]));
            }
            set {
                this["NotesWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,0,0")]
        public global::System.Windows.Rect FileTransferingViewPos {
            get {
                return ((global::System.Windows.Rect)(this["FileTransferingViewPos"]));
            }
            set {
                this["FileTransferingViewPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100,100,523,581")]
        public global::System.Windows.Rect ScheduledPostsWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["ScheduledPostsWindowPos"]));
            }
            set {
                this["ScheduledPostsWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,0,0")]
        public global::System.Windows.Rect MultiGroupChatWindow {
            get {
                return ((global::System.Windows.Rect)(this["MultiGroupChatWindow"]));
            }
            set {
                this["MultiGroupChatWindow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200,200,550,300")]
        public global::System.Windows.Rect GroupChatHistoryWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["GroupChatHistoryWindowPos"]));
            }
            set {
                this["GroupChatHistoryWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public double ConverstionColumnWidth {
            get {
                return ((double)(this["ConverstionColumnWidth"]));
            }
            set {
                this["ConverstionColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200,200,550,300")]
        public global::System.Windows.Rect SelectConversationWindowPos {
            get {
                return ((global::System.Windows.Rect)(this["SelectConversationWindowPos"]));
            }
            set {
                this["SelectConversationWindowPos"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Today")]
        public global::ElleLia.Enums.FilterPeriod GChatHistoryPeriod {
            get {
                return ((global::ElleLia.Enums.FilterPeriod)(this["GChatHistoryPeriod"]));
            }
            set {
                this["GChatHistoryPeriod"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12/11/2012 16:56:00")]
        public global::System.DateTime GChatStartDate {
            get {
                return ((global::System.DateTime)(this["GChatStartDate"]));
            }
            set {
                this["GChatStartDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12/11/2014 16:56:00")]
        public global::System.DateTime GChatEndDate {
            get {
                return ((global::System.DateTime)(this["GChatEndDate"]));
            }
            set {
                this["GChatEndDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"
          <?xml version=""1.0"" encoding=""utf-8""?>
          <ArrayOfSmileTemplate xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
          <SmileTemplate>
          <SmileName>Evil grin</SmileName>
          <Shortcut>]:-)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Angry.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Evil grin</SmileName>
          <Shortcut>]:)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Angry.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Agressive</SmileName>
          <Shortcut>:-@</Shortcut>
          <PathToSmileImage>Smiles\smiles_Pirate.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Agressive</SmileName>
          <Shortcut>:@</Shortcut>
          <PathToSmileImage>Smiles\smiles_Pirate.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Upset</SmileName>
          <Shortcut>:-[</Shortcut>
          <PathToSmileImage>Smiles\smiles_Quiet.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Upset</SmileName>
          <Shortcut>:[</Shortcut>
          <PathToSmileImage>Smiles\smiles_Quiet.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Sad</SmileName>
          <Shortcut>:-(</Shortcut>
          <PathToSmileImage>Smiles\smiles_Sad.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Sad</SmileName>
          <Shortcut>:(</Shortcut>
          <PathToSmileImage>Smiles\smiles_Sad.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Smile</SmileName>
          <Shortcut>:-)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Smiley.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Smile</SmileName>
          <Shortcut>:)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Smiley.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Lucky</SmileName>
          <Shortcut>(*)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Star.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Triumph</SmileName>
          <Shortcut>(rofl)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Triumph.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Wink</SmileName>
          <Shortcut>;-)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Wink.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Wink</SmileName>
          <Shortcut>;)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Wink.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Music</SmileName>
          <Shortcut>[:-}</Shortcut>
          <PathToSmileImage>Smiles\smiles_Headphones.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Music</SmileName>
          <Shortcut>[:}</Shortcut>
          <PathToSmileImage>Smiles\smiles_Headphones.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Laugh</SmileName>
          <Shortcut>:-D</Shortcut>
          <PathToSmileImage>Smiles\smiles_BigSmile.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Laugh</SmileName>
          <Shortcut>:D</Shortcut>
          <PathToSmileImage>Smiles\smiles_BigSmile.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Chat</SmileName>
          <Shortcut>(talk)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Chat.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Happy</SmileName>
          <Shortcut>(happy)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Clever.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Worried</SmileName>
          <Shortcut>:-S</Shortcut>
          <PathToSmileImage>Smiles\smiles_Confused.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Worried</SmileName>
          <Shortcut>:S</Shortcut>
          <PathToSmileImage>Smiles\smiles_Confused.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Cool</SmileName>
          <Shortcut>8-)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Cool.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Cool</SmileName>
          <Shortcut>8)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Cool.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Crying</SmileName>
          <Shortcut>;-(</Shortcut>
          <PathToSmileImage>Smiles\smiles_cry.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Crying</SmileName>
          <Shortcut>;(</Shortcut>
          <PathToSmileImage>Smiles\smiles_cry.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Cheeky</SmileName>
          <Shortcut>:-P</Shortcut>
          <PathToSmileImage>Smiles\smiles_Goof.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Cheeky</SmileName>
          <Shortcut>:P</Shortcut>
          <PathToSmileImage>Smiles\smiles_Goof.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Joy</SmileName>
          <Shortcut>(mm)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Joy.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Kiss</SmileName>
          <Shortcut>:-*</Shortcut>
          <PathToSmileImage>Smiles\smiles_Kiss.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Kiss</SmileName>
          <Shortcut>:*</Shortcut>
          <PathToSmileImage>Smiles\smiles_Kiss.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Inlove</SmileName>
          <Shortcut>(inlove)</Shortcut>
          <PathToSmileImage>Smiles\smiles_Love.png</PathToSmileImage>
          </SmileTemplate>

          <SmileTemplate>
          <SmileName>Surprised</SmileName>
          <Shortcut>:-O</Shortcut>
          <PathToSmileImage>Smiles\smiles_OhNo.png</PathToSmileImage>
          </SmileTemplate>
          <SmileTemplate>
          <SmileName>Surprised</SmileName>
          <Shortcut>:O</Shortcut>
          <PathToSmileImage>Smiles\smiles_OhNo.png</PathToSmileImage>
          </SmileTemplate>
          </ArrayOfSmileTemplate>
        ")]
        public string SmileList {
            get {
                return ((string)(this["SmileList"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"
          body{
          padding-bottom: 10px;
          padding-left: 3px;
          padding-right: 5px;
          margin-left:5px;
          margin-right:5px;
          margin-top:3px;
          margin-bottom:0;
          background-color:#fdfdfd;
          font-family:arial;
          font-size: 10pt;
          font-weight:normal;
          line-height: 170%;
          word-wrap: break-word;
          }

          img {
          padding:0;
          margin:0;
          border: none;
          vertical-align: middle;
          }

          hr{
          margin-top: 5px;
          margin-bottom: 10px;
          }

          a {
          color: blue;
          }

          .title-incoming-message {
          font-weight:bold;
          color:#36393c;
          }

          .title-outgoing-message {
          font-weight:bold;
          color:#003b8d;
          }

          .incoming-message {
							
          color:#36393c;
          }

          .outgoing-message {
				
          color:#003b8d;
          }

          .system-message {
          color:grey;
          }
	  .opgP{
		  text-align: left;
		  vertical-align: text-top;
		  font-style: italic;
		  color: #303030;
		  font-size: 10pt;
		  line-height: 1.2em;
		  }
		  .opgB{
		  vertical-align: text-top;
		  font-size: 12pt;
		  font-weight: bold;
		  color: #000000;
		  line-height: 1.2em;
		  }
        ")]
        public string ChatPageStyle {
            get {
                return ((string)(this["ChatPageStyle"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"
         body{
         padding-bottom: 10px;
         padding-left: 3px;
         padding-right: 5px;
         margin-left:5px;
         margin-right:5px;
         margin-top:3px;
         margin-bottom:0;
         background-color:#fdfdfd;
         line-height: 170%;
         word-wrap: break-word;
         }

         a{
         color:blue;
         }

         img {
         padding:0;
         margin:0;
         border: none;
         vertical-align: middle;
         }

         hr{
         margin-top: 5px;
         margin-bottom: 10px;
         }

         a:visited {
         color: none;
         }

         .title-incoming-message {
         font-weight:bold;
         color:#36393c;
         }

         .title-outgoing-message {
         font-weight:bold;
         color:#OUTGOINGCOLOR;
         font-size: OUTGOINGFONTSIZEpt;
         font-family:OUTGOINGFONTFAMILY;
         }

         .title-incoming-message {
         font-weight:bold;
         color:#INCOMINGCOLOR;
         font-size: INCOMINGFONTSIZEpt;
         font-family:INCOMINGFONTFAMILY;
         }

         .incoming-message {
         font-style: INCOMINGFONTSTYLE;
         line-height: 1.4em;
         color:#INCOMINGCOLOR;
         font-family:INCOMINGFONTFAMILY;
         font-weight:INCOMINGFONTWEIGHT;
         font-size: INCOMINGFONTSIZEpt;
         }

         .outgoing-message{
         font-style: OUTGOINGFONTSTYLE;
         line-height: 1.4em;
         font-family:OUTGOINGFONTFAMILY;
         font-weight:OUTGOINGFONTWEIGHT;
         color:#OUTGOINGCOLOR;
         font-size: OUTGOINGFONTSIZEpt;
         }


         .system-message {
         color:grey;
         }

         .opgP{
         text-align: left;
         vertical-align: text-top;
         font-style: italic;
         color: #303030;
         font-size: 12pt;
         line-height: 1.2em;
         }

         .opgB{
         vertical-align: text-top;
         font-size: 14pt;
         font-weight: bold;
         color: #000000;
         line-height: 1.2em;
         }")]
        public string MyOwnChanging {
            get {
                return ((string)(this["MyOwnChanging"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public double GCharSendWindowHeight {
            get {
                return ((double)(this["GCharSendWindowHeight"]));
            }
            set {
                this["GCharSendWindowHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,0,0,0")]
        public global::System.Windows.Rect TweetWindow {
            get {
                return ((global::System.Windows.Rect)(this["TweetWindow"]));
            }
            set {
                this["TweetWindow"] = value;
            }
        }
    }
}
