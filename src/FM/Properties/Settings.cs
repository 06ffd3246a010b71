/*
 * Exposes one shared settings instance through Default, wrapped by SettingsBase.Synchronized for
 * thread-safe access; it declares no settings.
 */
namespace FM.Properties
{
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = (Settings)System.Configuration.SettingsBase.Synchronized(new Settings());
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        public Settings() {
        }
    }
}
