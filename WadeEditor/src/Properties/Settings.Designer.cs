namespace WadeEditor.Properties {
    /// <summary>
    /// The user settings of the editor (Settings.settings): window position and size, splitters,
    /// the last configuration file, language, firmware type, grid column widths and the choices of
    /// the PLC-part dialog.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en")]
        public string AppDefaultLanguage {
            get {
                return ((string)(this["AppDefaultLanguage"]));
            }
            set {
                this["AppDefaultLanguage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int StartFormLeft {
            get {
                return ((int)(this["StartFormLeft"]));
            }
            set {
                this["StartFormLeft"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int StartFormTop {
            get {
                return ((int)(this["StartFormTop"]));
            }
            set {
                this["StartFormTop"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int StartFormWidth {
            get {
                return ((int)(this["StartFormWidth"]));
            }
            set {
                this["StartFormWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("720")]
        public int StartFormHeight {
            get {
                return ((int)(this["StartFormHeight"]));
            }
            set {
                this["StartFormHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("260")]
        public int Splitter1Distance {
            get {
                return ((int)(this["Splitter1Distance"]));
            }
            set {
                this["Splitter1Distance"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("480")]
        public int Splitter2Distance {
            get {
                return ((int)(this["Splitter2Distance"]));
            }
            set {
                this["Splitter2Distance"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WadeConfigFile {
            get {
                return ((string)(this["WadeConfigFile"]));
            }
            set {
                this["WadeConfigFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("A")]
        public char FirmwareTypeAorB {
            get {
                return ((char)(this["FirmwareTypeAorB"]));
            }
            set {
                this["FirmwareTypeAorB"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120;40;40;60;60;60;")]
        public string VarsEditorColumns1to6 {
            get {
                return ((string)(this["VarsEditorColumns1to6"]));
            }
            set {
                this["VarsEditorColumns1to6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48;48;80;")]
        public string VarsEditorColumnsWidthSP {
            get {
                return ((string)(this["VarsEditorColumnsWidthSP"]));
            }
            set {
                this["VarsEditorColumnsWidthSP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48;48;80;")]
        public string VarsEditorColumnsWidthSC {
            get {
                return ((string)(this["VarsEditorColumnsWidthSC"]));
            }
            set {
                this["VarsEditorColumnsWidthSC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48;48;80;")]
        public string VarsEditorColumnsWidthDP {
            get {
                return ((string)(this["VarsEditorColumnsWidthDP"]));
            }
            set {
                this["VarsEditorColumnsWidthDP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48;48;80;")]
        public string VarsEditorColumnsWidthDC {
            get {
                return ((string)(this["VarsEditorColumnsWidthDC"]));
            }
            set {
                this["VarsEditorColumnsWidthDC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48;80;80;")]
        public string VarsEditorColumnsWidthME {
            get {
                return ((string)(this["VarsEditorColumnsWidthME"]));
            }
            set {
                this["VarsEditorColumnsWidthME"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80;80;80;")]
        public string VarsEditorColumnsWidthSE {
            get {
                return ((string)(this["VarsEditorColumnsWidthSE"]));
            }
            set {
                this["VarsEditorColumnsWidthSE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48;48;80;")]
        public string VarsEditorColumnsWidthIT {
            get {
                return ((string)(this["VarsEditorColumnsWidthIT"]));
            }
            set {
                this["VarsEditorColumnsWidthIT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Partnumber {
            get {
                return ((string)(this["Partnumber"]));
            }
            set {
                this["Partnumber"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UAppOption {
            get {
                return ((int)(this["UAppOption"]));
            }
            set {
                this["UAppOption"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UAppFolder {
            get {
                return ((string)(this["UAppFolder"]));
            }
            set {
                this["UAppFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StuFileName {
            get {
                return ((string)(this["StuFileName"]));
            }
            set {
                this["StuFileName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string XefFileName {
            get {
                return ((string)(this["XefFileName"]));
            }
            set {
                this["XefFileName"] = value;
            }
        }
    }
}
