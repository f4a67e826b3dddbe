/*
 * Exposes the application-scoped ServiceUrl setting through one shared, synchronized Settings
 * instance; the value is read from the config file, and the attribute default is used when the
 * file has none.
 */
namespace elmeVio.CarRental.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.1." +
        "0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance for use from several threads; Default always returns
        /// this one object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The services' address without the service name; App.config points it at this machine.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("net.tcp://localhost:1238")]
        public string ServiceUrl {
            get {
                // Application-scoped, so it has no setter; the value changes only through the
                // config file.
                return ((string)(this["ServiceUrl"]));
            }
        }
    }
}
