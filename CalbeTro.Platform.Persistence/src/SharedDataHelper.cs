using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace CalbeTro.Platform.Persistence
{
    /// <summary>
    /// The platform's shared settings (for example AUTOCHECK, AUTODOWNLOAD and AUTOINSTALL of the
    /// software updates), kept as key/value pairs in SharedData.xml in the platform's data folder.
    /// A new helper reads the file; changes are written only by Serialise.
    /// </summary>
    public class SharedDataHelper
    {
        public const string SHARED_DATA_FILENAME = "SharedData.xml";

        private Dictionary<string, object> _oSharedData;
        private readonly string _strPath;

        public SharedDataHelper() : this(Path.Combine(DataFolder, SHARED_DATA_FILENAME))
        {
        }

        public SharedDataHelper(string strPath)
        {
            _strPath = strPath;
            Deserialise();
        }

        /// <summary>
        /// The folder that holds the platform's shared files: CalbeTro\Platform under the common
        /// application data folder.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CalbeTro"), "Platform");
            }
        }

        public Dictionary<string, object> SharedData
        {
            get { return _oSharedData; }
            set { _oSharedData = value ?? new Dictionary<string, object>(); }
        }

        /// <summary>
        /// The value under the key, or null when there is none.
        /// </summary>
        public object GetValue(string strKey)
        {
            object oValue;
            return _oSharedData.TryGetValue(strKey, out oValue) ? oValue : null;
        }

        public void SetValue(string strKey, object oValue)
        {
            _oSharedData[strKey] = oValue;
        }

        /// <summary>
        /// Reads the file; a missing file gives no values.
        /// </summary>
        public void Deserialise()
        {
            _oSharedData = new Dictionary<string, object>();
            if (!File.Exists(_strPath))
            {
                return;
            }

            XmlDocument oDocument = new XmlDocument();
            oDocument.Load(_strPath);
            foreach (XmlElement oItem in oDocument.SelectNodes("/SharedData/Item"))
            {
                string strType = oItem.GetAttribute("Type");
                string strValue = oItem.GetAttribute("Value");
                Type oType = string.IsNullOrEmpty(strType) ? typeof(string) : Type.GetType(strType, false);
                object oValue = (oType == null || oType == typeof(string))
                    ? strValue
                    : Convert.ChangeType(strValue, oType, CultureInfo.InvariantCulture);
                _oSharedData[oItem.GetAttribute("Key")] = oValue;
            }
        }

        /// <summary>
        /// Writes every value, with its type, to the file.
        /// </summary>
        public void Serialise()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_strPath));

            XmlDocument oDocument = new XmlDocument();
            XmlElement oRoot = oDocument.CreateElement("SharedData");
            oDocument.AppendChild(oRoot);
            foreach (KeyValuePair<string, object> oEntry in _oSharedData)
            {
                if (oEntry.Value == null)
                {
                    continue;
                }
                XmlElement oItem = oDocument.CreateElement("Item");
                oItem.SetAttribute("Key", oEntry.Key);
                oItem.SetAttribute("Type", oEntry.Value.GetType().FullName);
                oItem.SetAttribute("Value", Convert.ToString(oEntry.Value, CultureInfo.InvariantCulture));
                oRoot.AppendChild(oItem);
            }
            oDocument.Save(_strPath);
        }
    }
}
