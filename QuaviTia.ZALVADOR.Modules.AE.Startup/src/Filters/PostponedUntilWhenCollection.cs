using System.Collections.Generic;
using System.Collections.ObjectModel;
using AE.HillValley.Wrappers;

namespace AE.HillValley.Filters
{
    /// <summary>
    /// The filtered rows of the "postponed until when" organise data step (made by HillValleyGridViewModel from the filtered items).
    /// </summary>
    public class PostponedUntilWhenCollection : ObservableCollection<HillValleyEmployeeWrapper>
    {
        public PostponedUntilWhenCollection()
        {
        }

        public PostponedUntilWhenCollection(IEnumerable<HillValleyEmployeeWrapper> items) : base(items)
        {
        }
    }
}
