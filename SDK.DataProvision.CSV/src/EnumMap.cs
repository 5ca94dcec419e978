/*
 * Maps enum values to text; FromValue returns the first key whose text matches exactly, or throws
 * if none does.
 */
using System.Collections.Generic;
using System.Linq;

namespace SDK.DataProvision.CSV
{
    public class EnumMap<T> : Dictionary<T, string> where T:struct 
    {
        public T FromValue(string value)
        {
            return this.First(kvp => kvp.Value == value).Key;
        }
    }
}
