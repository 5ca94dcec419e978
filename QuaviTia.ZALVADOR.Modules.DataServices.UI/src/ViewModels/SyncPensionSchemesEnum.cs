namespace DataServices.UI.ViewModels
{
    /// <summary>
    /// The steps of syncing pension schemes; each step's view model is DataServices.UI.ViewModels.{step}ViewModel.
    /// </summary>
    public enum SyncPensionSchemesEnum
    {
        SyncSchemes,
        SyncSchemesReview
    }
}
