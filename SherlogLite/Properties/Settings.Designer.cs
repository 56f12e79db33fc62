namespace SherlogLite.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Your Name")]
        public string Operator_Name {
            get {
                return ((string)(this["Operator_Name"]));
            }
            set {
                this["Operator_Name"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GARRALIA00000000-0")]
        public string Operator_CertificateNumber {
            get {
                return ((string)(this["Operator_CertificateNumber"]));
            }
            set {
                this["Operator_CertificateNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Device_SerialNumber {
            get {
                return ((string)(this["Device_SerialNumber"]));
            }
            set {
                this["Device_SerialNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2013-01-01")]
        public global::System.DateTime Device_LastCalibrationDate {
            get {
                return ((global::System.DateTime)(this["Device_LastCalibrationDate"]));
            }
            set {
                this["Device_LastCalibrationDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GARRALIA Template.docx")]
        public string DocumentSurveyTemplate {
            get {
                return ((string)(this["DocumentSurveyTemplate"]));
            }
            set {
                this["DocumentSurveyTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Templates")]
        public string DocumentSurveyLocation {
            get {
                return ((string)(this["DocumentSurveyLocation"]));
            }
            set {
                this["DocumentSurveyLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GARRALIA TemplateFirstPage.docx")]
        public string DocumentSurveyTemplateFirstPage {
            get {
                return ((string)(this["DocumentSurveyTemplateFirstPage"]));
            }
            set {
                this["DocumentSurveyTemplateFirstPage"] = value;
            }
        }
    }
}
