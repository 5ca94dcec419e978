using System.Configuration;

namespace AE.UI.Properties
{
    /// <summary>The user's pensions module settings, kept between sessions.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>The folder each provider's files were last imported from (see LastImportFromPathSettings).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastImportFromPath
        {
            get => (string)this[nameof(LastImportFromPath)];
            set => this[nameof(LastImportFromPath)] = value;
        }
    }
}
