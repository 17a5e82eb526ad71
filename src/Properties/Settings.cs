/*
 * Gives typed access, through one shared synchronized instance, to a user-scoped path that is
 * empty until set and an application-scoped update address that has no setter.
 */
using System.Configuration;

namespace Script_Manager.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string BoLPath
        {
            get { return (string)this["BoLPath"]; }
            set { this["BoLPath"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://scripts.example/version")]
        public string UpdateURL
        {
            // Tests overwrite this value through the indexer, since the property has no setter.
            get { return (string)this["UpdateURL"]; }
        }
    }
}
