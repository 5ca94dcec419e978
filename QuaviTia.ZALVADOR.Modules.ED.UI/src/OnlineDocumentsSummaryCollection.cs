/*
 * A thin observable collection of online-document summary wrappers that can start empty or be
 * filled from an existing sequence.
 */
namespace ED.UI
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;

    using ED.UI.Wrappers;

    [ExcludeFromCodeCoverage]
    public class OnlineDocumentsSummaryCollection : ObservableCollection<OnlineDocumentsSummaryWrapper>
    {
        public OnlineDocumentsSummaryCollection()
        {
        }

        /// <summary>
        /// The supplied items are passed to the base constructor, which adds them in their
        /// enumeration order.
        /// </summary>
        public OnlineDocumentsSummaryCollection(IEnumerable<OnlineDocumentsSummaryWrapper> collection)
            : base(collection)
        {
        }
    }
}
