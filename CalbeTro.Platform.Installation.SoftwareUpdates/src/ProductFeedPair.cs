/*
 * Holds a mutable pair of strings for IProductFeedPair: the constructor stores both arguments as
 * given, and either property can be reassigned later.
 */
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates
{
    public class ProductFeedPair : IProductFeedPair
    {
        #region IProductFeedPair Members

        public string Key
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        public ProductFeedPair(string key, string value)
        {
            Key = key;
            Value = value;
        }

        #endregion
    }
}
