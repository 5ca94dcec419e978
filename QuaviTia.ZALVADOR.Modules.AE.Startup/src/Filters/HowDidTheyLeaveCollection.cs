using System.Collections.Generic;
using System.Collections.ObjectModel;
using AE.HillValley.Wrappers;

namespace AE.HillValley.Filters
{
    /// <summary>
    /// The filtered rows of the "how did they leave" organise data step (made by HillValleyGridViewModel from the filtered items).
    /// </summary>
    public class HowDidTheyLeaveCollection : ObservableCollection<HillValleyEmployeeWrapper>
    {
        public HowDidTheyLeaveCollection()
        {
        }

        public HowDidTheyLeaveCollection(IEnumerable<HillValleyEmployeeWrapper> items) : base(items)
        {
        }
    }
}
