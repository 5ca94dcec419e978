using System.Collections.Generic;
using System.Collections.ObjectModel;
using AE.HillValley.Wrappers;

namespace AE.HillValley.Filters
{
    /// <summary>
    /// The filtered rows of the organise data summary step (made by HillValleyGridViewModel from the
    /// filtered items).
    /// </summary>
    public class SummaryCollection : ObservableCollection<HillValleyEmployeeWrapper>
    {
        public SummaryCollection()
        {
        }

        public SummaryCollection(IEnumerable<HillValleyEmployeeWrapper> items) : base(items)
        {
        }
    }
}
