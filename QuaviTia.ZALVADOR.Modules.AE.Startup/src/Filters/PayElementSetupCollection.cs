using System.Collections.Generic;
using System.Collections.ObjectModel;
using AECommon.Wrappers;

namespace AE.HillValley.Filters
{
    /// <summary>
    /// The filtered rows of the pay element set-up grid (made by HillValleyGridViewModel from the filtered items).
    /// </summary>
    public class PayElementSetupCollection : ObservableCollection<PayElementWrapper>
    {
        public PayElementSetupCollection()
        {
        }

        public PayElementSetupCollection(IEnumerable<PayElementWrapper> items) : base(items)
        {
        }
    }
}
