using System.Collections.Generic;
using System.Collections.ObjectModel;
using AECommon.Wrappers;

namespace AE.HillValley.Filters
{
    /// <summary>
    /// The filtered rows of the pension scheme set-up grid (made by HillValleyGridViewModel from the filtered items).
    /// </summary>
    public class PensionsSetupPensionsCollection : ObservableCollection<PensionSchemeWrapper>
    {
        public PensionsSetupPensionsCollection()
        {
        }

        public PensionsSetupPensionsCollection(IEnumerable<PensionSchemeWrapper> items) : base(items)
        {
        }
    }
}
