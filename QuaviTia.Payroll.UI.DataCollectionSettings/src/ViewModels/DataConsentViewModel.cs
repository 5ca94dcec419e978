namespace QuaviTia.Payroll.UI.DataCollectionSettings.ViewModels
{
    /// <summary>
    /// The data consent prompt shown while consent has not been given.
    /// </summary>
    public class DataConsentViewModel : DataConsentSettingsViewModel
    {
    }
}
