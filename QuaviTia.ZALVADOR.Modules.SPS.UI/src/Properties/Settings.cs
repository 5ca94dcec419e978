namespace SPS.UI.Properties
{
    /// <summary>
    /// The module's user settings: where the payments window was last shown.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// The payments window's state, top, left, height and width, as WindowPositionSettingsExtension
        /// writes them; empty until the window has been closed once.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string MainWindowPosition
        {
            get => (string)this["MainWindowPosition"];
            set => this["MainWindowPosition"] = value;
        }
    }
}
