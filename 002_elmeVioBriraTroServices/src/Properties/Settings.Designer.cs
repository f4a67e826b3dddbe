namespace elmeVio.BriraTro.Services.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.6" +
        ".0.0")]
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /* Parameter, ktory sa pouziva tiaz pri nastavovani log file z PostSharp
         *  -> briraTroServices (bez koncovky)
         */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("briraTroServices")]
        public string LogFileName {
            get {
                return ((string)(this["LogFileName"]));
            }
        }

        /* Nazov chybveho log suboru z PostSharp.
         *  -> briraTroServicesErrors (bez koncovky)
        */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("briraTroServicesErrors")]
        public string ErrorLogFileName {
            get {
                return ((string)(this["ErrorLogFileName"]));
            }
        }

        /* Connection string.
        */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Server=db.example;Port=5433;UserId=<db-user>;Password=<db-password>;SSL=true;Sslm" +
            "ode=require;CommandTimeout=60")]
        public string ConnectionString {
            get {
                return ((string)(this["ConnectionString"]));
            }
        }

        /* Path na export definitivne suborov podla definicie 
        */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\\\Exports\\\\")]
        public string export_path {
            get {
                return ((string)(this["export_path"]));
            }
        }

        /* Path na export temp suborov 
        */
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\\\ExportsTMP\\\\")]
        public string export_path_tmp {
            get {
                return ((string)(this["export_path_tmp"]));
            }
            set {
                this["export_path_tmp"] = value;
            }
        }

        /* File extenzion for normal log file
         *  .log
        */
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".log")]
        public string LogFileExtension {
            get {
                return ((string)(this["LogFileExtension"]));
            }
            set {
                this["LogFileExtension"] = value;
            }
        }


        /* File extenzion for ERROR log file
         * .log
        */
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".log")]
        public string ErrorLogFileExtension {
            get {
                return ((string)(this["ErrorLogFileExtension"]));
            }
            set {
                this["ErrorLogFileExtension"] = value;
            }
        }

        /* Path na nahrate subory 
        */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\BriraTro\\\\FileSystem\\\\UploadedFiles\\\\")]
        public string UploadedFilesPath {
            get {
                return ((string)(this["UploadedFilesPath"]));
            }
        }

        /* Nazov DB 
             */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("gryf")]
        public string DBName {
            get {
                return ((string)(this["DBName"]));
            }
        }

        /* Nazov DB schemy
               */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("briratro")]
        public string DBSchema {
            get {
                return ((string)(this["DBSchema"]));
            }
        }

        /* Email notifikacie - SMTP ucet username
               */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("notifications@mail.example")]
        public string EmailSMTPUsername {
            get {
                return ((string)(this["EmailSMTPUsername"]));
            }
        }

        /* Email notifikacie - SMTP ucet password
               */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<smtp-password>")]
        public string EmailSMTPPassword {
            get {
                return ((string)(this["EmailSMTPPassword"]));
            }
        }

        /* Email notifikacie - SMTP ucet port
               */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public string EmailSMTPPort {
            get {
                return ((string)(this["EmailSMTPPort"]));
            }
        }

        /* Email notifikacie - SMTP ucet host
               */
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("smtp.websupport.sk")]
        public string EmailSMTPHost {
            get {
                return ((string)(this["EmailSMTPHost"]));
            }
        }
    }
}
