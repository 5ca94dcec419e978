using System.Collections.ObjectModel;
using DataServices.UI.Wrappers;

namespace DataServices.UI.ViewModels
{
    /// <summary>
    /// A step of syncing pension schemes that hands its matched schemes, and the provider schemes
    /// it left unmatched, on to the next step.
    /// </summary>
    public interface ISyncSchemesWrapperProvider
    {
        ObservableCollection<MatchedSchemesWrapper> ItemsForNextStep { get; }

        ObservableCollection<DataServicesPensionSchemeWrapper> RemovedItemsForNextStep { get; }

        bool HasChanges { get; }

        void Clear();
    }
}
