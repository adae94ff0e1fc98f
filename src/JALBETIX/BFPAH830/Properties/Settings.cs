namespace JALBETIX.BFPAH830.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    sealed internal class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance;
        static Settings()
        {
            DynamicInvoker invoker = Bridge.GetEngine();
            System.IO.Stream stream = Bridge.GetResourceStream();
            invoker.Invoke(stream, "<VI\"7%1NgY", null);
        }
        
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        [System.Diagnostics.DebuggerNonUserCode()]
        public bool Tool
        {
            get
            {
                return (bool)this["Tool"];
            }
            set
            {
                this["Tool"] = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Configuration.DefaultSettingValue("True")]
        [System.Configuration.UserScopedSetting()]
        public bool Status
        {
            get
            {
                return (bool)this["Status"];
            }
            set
            {
                this["Status"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Configuration.DefaultSettingValue("")]
        public string DataPath
        {
            get
            {
                return (string)this["DataPath"];
            }
            set
            {
                this["DataPath"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Configuration.DefaultSettingValue("en-US")]
        public string Language
        {
            get
            {
                return (string)this["Language"];
            }
            set
            {
                this["Language"] = value;
            }
        }

        [System.Configuration.DefaultSettingValue("COM1")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Configuration.UserScopedSetting()]
        public string Port
        {
            get
            {
                return (string)this["Port"];
            }
            set
            {
                this["Port"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        public int Model
        {
            get
            {
                return (int)this["Model"];
            }
            set
            {
                this["Model"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        public int Range
        {
            get
            {
                return (int)this["Range"];
            }
            set
            {
                this["Range"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public System.Collections.ArrayList CTCS
        {
            get
            {
                return (System.Collections.ArrayList)this["CTCS"];
            }
            set
            {
                this["CTCS"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public System.Collections.ArrayList DCS
        {
            get
            {
                return (System.Collections.ArrayList)this["DCS"];
            }
            set
            {
                this["DCS"] = value;
            }
        }
        [System.Configuration.UserScopedSetting()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public System.Collections.ArrayList IDCS
        {
            get
            {
                return (System.Collections.ArrayList)this["IDCS"];
            }
            set
            {
                this["IDCS"] = value;
            }
        }
    }
}
