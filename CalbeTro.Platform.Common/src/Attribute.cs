/*
 * Holds one serializable key/value pair of strings; both parts start as empty strings and are set
 * through the constructor or the Key and Value properties.
 */
using System;

namespace CalbeTro.Platform.Common
{
    [Serializable]
    public class Attribute
    {
        private string _strKey = string.Empty;

        private string _strValue = string.Empty;

        public Attribute()
        {

        }

        /// <summary>
        /// Stores the arguments as given, so a null key or value stays null.
        /// </summary>
        public Attribute(string strKey, string strValue)
        {
            this._strKey = strKey;
            this._strValue = strValue;
        }

        public string Key
        {
            get { return _strKey; }
            set { _strKey = value; }
        }

        public string Value
        {
            get { return _strValue; }
            set { _strValue = value; }
        }
    }
}
