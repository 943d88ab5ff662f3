/*
 * Exposes typed, per-user application settings through one shared instance. Each property reads
 * and writes the base class indexer under a key equal to its own name. Changes made through the
 * setters stay in memory until Save, inherited from ApplicationSettingsBase, writes them out.
 */
using System.Diagnostics;

namespace CyvaZo.Properties {
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.3.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so its members can be used from several threads. All
        /// callers share this one object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Entry point for all reads and writes, so every caller sees the same values instead of
        /// separate Settings objects.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User-scoped, so each user keeps their own stored value, and the setter is allowed at run
        /// time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string logoFileName {
            get {
                // The indexer returns object, so the getter casts it back to string. The key must
                // match the property name, since settings are looked up by that name.
                return ((string)(this["logoFileName"]));
            }
            set {
                this["logoFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string saveReportFileName {
            get {
                return ((string)(this["saveReportFileName"]));
            }
            set {
                this["saveReportFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string saveLogFileName {
            get {
                return ((string)(this["saveLogFileName"]));
            }
            set {
                this["saveLogFileName"] = value;
            }
        }
        
        /// <summary>
        /// Follows the same pattern as the other string settings: user scope and a key equal to the
        /// property name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string name {
            get {
                return ((string)(this["name"]));
            }
            set {
                this["name"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string address {
            get {
                return ((string)(this["address"]));
            }
            set {
                this["address"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveTestsDirectory {
            get {
                return ((string)(this["SaveTestsDirectory"]));
            }
            set {
                this["SaveTestsDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReportDirectory {
            get {
                return ((string)(this["ReportDirectory"]));
            }
            set {
                this["ReportDirectory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string logoDirectory {
            get {
                return ((string)(this["logoDirectory"]));
            }
            set {
                this["logoDirectory"] = value;
            }
        }
        
        /// <summary>
        /// When no stored value exists, the default text "0" is converted to the int 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int fixedPeriod {
            get {
                // An unboxing cast: the value held under this key must be an int for the getter to
                // succeed.
                return ((int)(this["fixedPeriod"]));
            }
            set {
                this["fixedPeriod"] = value;
            }
        }
    }
}
