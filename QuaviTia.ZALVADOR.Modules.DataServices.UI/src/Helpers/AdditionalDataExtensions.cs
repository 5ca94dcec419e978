using System.Collections.Generic;
using System.Linq;
using DataServices.UI.Wrappers;

namespace DataServices.UI.Helpers
{
    internal static class AdditionalDataExtensions
    {
        /// <summary>The items' current values by name, as a row's additional data is sent.</summary>
        public static Dictionary<string, object> CloneDictionary(this IDictionary<string, AdditionalItemWrapper> items)
        {
            return items.ToDictionary(p => p.Key, p => p.Value?.Value);
        }
    }
}
