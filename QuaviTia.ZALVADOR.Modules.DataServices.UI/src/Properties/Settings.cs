using System.Configuration;

namespace DataServices.UI.Properties
{
    /// <summary>The user's Data Services settings, kept between sessions.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>The folder the provider files were last imported from.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string InitialDirectory
        {
            get => (string)this[nameof(InitialDirectory)];
            set => this[nameof(InitialDirectory)] = value;
        }
    }
}
