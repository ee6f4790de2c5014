using System.Configuration;

namespace PatternExpert.Properties
{
    /// <summary>
    /// User settings kept between runs: the main window's size. Zero means nothing was saved yet.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public long sWindowWidth
        {
            get { return (long)this["sWindowWidth"]; }
            set { this["sWindowWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public long sWindowHeight
        {
            get { return (long)this["sWindowHeight"]; }
            set { this["sWindowHeight"] = value; }
        }
    }
}
