namespace DataServices.UI.ViewModels
{
    /// <summary>
    /// How a payroll scheme compares with the provider scheme selected for it: settings match,
    /// do not match, a warning, or nothing to compare.
    /// </summary>
    public enum StatusEnum
    {
        NoDataSpecified,
        SettingsMatch,
        NoMatch,
        Warning
    }
}
