using System.Configuration;

namespace DalveRia.Properties
{
    /// <summary>
    /// User settings kept between runs: the main window's last bounds.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// "x,y,width,height" of the main window, or empty before the first close.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string InitialLocation
        {
            get { return ((string)(this["InitialLocation"])); }
            set { this["InitialLocation"] = value; }
        }
    }
}
