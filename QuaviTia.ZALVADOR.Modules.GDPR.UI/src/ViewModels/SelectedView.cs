/*
 * Lists the three ad hoc view states in order: initial, searching and results.
 */
namespace GDPR.UI.ViewModels
{
    public enum SelectedView
    {
        AdHocInitial,
        AdHocSearching,
        AdHocResults
    }
}
