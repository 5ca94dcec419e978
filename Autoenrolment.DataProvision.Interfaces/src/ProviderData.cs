using System.Collections.Generic;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision.Interfaces
{
    /* Should be a class and not a struct as it conveniently stores
     * provider type + KeyValuePairs as a quick way to call a method
     * that passes the two belonging together otherwise... */
    public class ProviderData :
        System.Tuple<IProvider, List<KeyValuePair<string, string>>>
    {
        /// <summary>
        /// Tuple items are read-only, so the provider and list pairing is fixed at construction,
        /// though the list itself can still be changed.
        /// </summary>
        public ProviderData(
            IProvider provider,
            List<KeyValuePair<string, string>> additionalDataItems)
            : base(provider, additionalDataItems)
        { }
    }
}
