/*
 * A serializable string dictionary that also meets IAttributes, mostly through Dictionary's own
 * public members. Its indexer reads a missing key as an empty string instead of throwing, and
 * AddRange copies another IAttributes in.
 */
using System;
using System.Collections.Generic;

namespace CalbeTro.Platform.Common
{
    [Serializable]
    public class Attributes : Dictionary<string, string>, IAttributes
    {
        public Attributes()
        {
        }

        /// <summary>
        /// Passes the stored data to Dictionary's deserialization constructor so the [Serializable]
        /// dictionary can be rebuilt.
        /// </summary>
        public Attributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Adds entries one at a time with Add, so a key already present throws ArgumentException
        /// and the entries added before it stay.
        /// </summary>
        public void AddRange(IAttributes oAttributes)
        {
            foreach (KeyValuePair<string, string> oEntry in oAttributes)
            {
                this.Add(oEntry.Key, oEntry.Value);
            }
        }

        /// <summary>
        /// Hides the base indexer only when called through Attributes or IAttributes; it has no
        /// setter, so writes go through Add.
        /// </summary>
        public new string this[string strKey]
        {
            get
            {
                string strValue = string.Empty;

                if (this.ContainsKey(strKey))
                {
                    strValue = base[strKey];
                }

                return strValue;
            }
        }



        #region IAttributes Members

        //IAttributes.Add same signature as Dictionary.Add()

        //IAttributes.Clear() same signature as Dictionary.Clear()

        //IAttributes.ContainsKey() same signature as Dictionary.ContainsKey()

        bool IAttributes.ContainsValue(string Value)
        {
            // This calls Dictionary's public ContainsValue, not this explicit member, so it does
            // not recurse.
            return this.ContainsValue(Value);
        }

        //IAttributes.Count same signature as Dictionary.Count

        //IAttributes.Equals() same signature as Dictionary.Equals()

        Dictionary<string, string>.Enumerator IAttributes.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        //IAttributes.Remove same signature as Dictionary.Remove()

        #endregion
    }
}
