using System.Collections.Generic;
using System.Collections.ObjectModel;
using AE.HillValley.Wrappers;

namespace AE.HillValley.Filters
{
    /// <summary>
    /// The filtered rows of the "how did they join" organise data step (made by HillValleyGridViewModel from the filtered items).
    /// </summary>
    public class HowDidTheyJoinCollection : ObservableCollection<HillValleyEmployeeWrapper>
    {
        public HowDidTheyJoinCollection()
        {
        }

        public HowDidTheyJoinCollection(IEnumerable<HillValleyEmployeeWrapper> items) : base(items)
        {
        }
    }
}
