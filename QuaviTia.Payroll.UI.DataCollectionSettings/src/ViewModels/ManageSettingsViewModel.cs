namespace QuaviTia.Payroll.UI.DataCollectionSettings.ViewModels
{
    /// <summary>
    /// The data consent settings the user manages at any time.
    /// </summary>
    public class ManageSettingsViewModel : DataConsentSettingsViewModel
    {
    }
}
