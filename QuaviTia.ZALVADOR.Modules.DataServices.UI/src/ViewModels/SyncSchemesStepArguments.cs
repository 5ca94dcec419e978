using DataServices.UI.Wrappers;
using System.Collections.ObjectModel;

namespace DataServices.UI.ViewModels
{
    /// <summary>
    /// Holds the state of the schemes.  This is useful when required including checking mapping in the review and/or
    /// using the data to work out if there are new pension schemes that need to be added from the database.
    /// </summary>
    public class SyncSchemesStepArguments
    {
        /// <summary>
        /// The step being shown. Schemes and RemovedSchemes are null on the first step and after
        /// moving back.
        /// </summary>
        public SyncPensionSchemesEnum Step { get; set; }
        /// <summary>
        /// The set of schemes between each step.
        /// </summary>
        public ObservableCollection<MatchedSchemesWrapper> Schemes { get; set; }

        /// <summary>
        /// The removed schemes between each step.
        /// </summary>
        public ObservableCollection<DataServicesPensionSchemeWrapper> RemovedSchemes { get; set; }
    }
}
