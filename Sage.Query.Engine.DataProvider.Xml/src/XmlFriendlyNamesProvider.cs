/*
 * Builds two-way lookups between physical and friendly names, for tables and for fields. The
 * source is an XML document of Table elements holding Field elements, each with physicalValue and
 * friendlyName attributes. Field maps are keyed "table.field", using the physical table name with
 * the physical field name, or the friendly table name with the friendly field name. Every Get
 * method returns its input unchanged when no mapping exists, so an empty path or a missing file
 * gives an identity mapping.
 */
using Sage.Reporting.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Sage.Query.Engine.DataProvider.Xml
{
    public class XmlFriendlyNamesProvider : IFriendlyNameProvider
    {
        private Dictionary<string, string> _friendlyNames = new Dictionary<string, string>();
        private Dictionary<string, string> _physicalNames = new Dictionary<string, string>();
        private Dictionary<string, string> _friendlyFieldNames = new Dictionary<string, string>();
        private Dictionary<string, string> _physicalFieldNames = new Dictionary<string, string>();

        /// <summary>
        /// A null or empty path, or a file that does not exist, leaves all four maps empty without
        /// throwing.
        /// </summary>
        public XmlFriendlyNamesProvider(string xmlFile)
        {
            if (!string.IsNullOrEmpty(xmlFile))
            {
                if (File.Exists(xmlFile))
                {
                    var xmlDoc = XDocument.Load(xmlFile);

                    ProcessFriendlyXmlDocument(xmlDoc);
                }
            }
        }
        public XmlFriendlyNamesProvider(XDocument xmlFile)
        {
            ProcessFriendlyXmlDocument(xmlFile);
        }

        private void ProcessFriendlyXmlDocument(XDocument xmlFile)
        {
            

            // Descendants finds Table elements at any depth. Each table's Field elements are also
            // gathered at any depth below it.
            var friendlyTables = from friendlyNameTable in xmlFile.Descendants("Table") 
                                 select new
                                 { tablePhysicalName = friendlyNameTable.Attribute("physicalValue").Value ?? string.Empty, 
                                   tableFriendlyName = friendlyNameTable.Attribute("friendlyName").Value  ?? string.Empty,
                                   friendlyFields = friendlyNameTable.Descendants("Field")
                                         };
            string tablePhysicalName = string.Empty;
            string tableFriendlyName = string.Empty;
            string fieldPhysicalName = string.Empty;
            string fieldFriendlyName = string.Empty;
            foreach (var friendlyTable in friendlyTables)
            {
                tablePhysicalName = friendlyTable.tablePhysicalName;
                tableFriendlyName = friendlyTable.tableFriendlyName;
                // Example: <Table physicalValue="Account" friendlyName="Accts"><Field
                // physicalValue="AccountName" friendlyName="Name"/></Table> maps Account to Accts,
                // "Account.AccountName" to Name, and "Accts.Name" to AccountName.
                AddTable(tablePhysicalName, tableFriendlyName);
                foreach (var friendlyField in from friendlyNameField in friendlyTable.friendlyFields select new { fieldPhysicalName = friendlyNameField.Attribute("physicalValue").Value  ?? string.Empty,
                                                                                                                  fieldFriendlyName = friendlyNameField.Attribute("friendlyName").Value ?? string.Empty })
                {
                    fieldPhysicalName = friendlyField.fieldPhysicalName;
                    fieldFriendlyName = friendlyField.fieldFriendlyName;
                    AddField(tablePhysicalName, fieldPhysicalName, tableFriendlyName, fieldFriendlyName);
                }

            }

        }

        private void AddTable(string physicalName, string friendlyName)
        {
            // The first mapping wins in each direction, and each direction is checked on its own.
            // If two physical tables share one friendly name, the reverse lookup returns the first
            // of them.
            if (!_friendlyNames.ContainsKey(physicalName))
                _friendlyNames.Add(physicalName, friendlyName);

            if (!_physicalNames.ContainsKey(friendlyName))
                _physicalNames.Add(friendlyName, physicalName);
        }

        private void AddField(string physicalTableName, string physicalFieldName, string friendlyTableName,
            string friendlyFieldName)
        {
            var fieldKey = GetFieldKey(physicalTableName, physicalFieldName);
            var friendlyKey = GetFieldKey(friendlyTableName, friendlyFieldName);

            // A field pair is added only when neither key exists yet, so the two field maps always
            // stay each other's inverse.
            if (!_friendlyFieldNames.ContainsKey(fieldKey) && !_physicalFieldNames.ContainsKey(friendlyKey))
            {
                _friendlyFieldNames.Add(fieldKey, friendlyFieldName);
                _physicalFieldNames.Add(friendlyKey, physicalFieldName);
            }
        }

        private string GetFieldKey(string tableName, string fieldName)
        {
            // Example: ("Account", "AccountName") gives "Account.AccountName".
            return tableName + "." + fieldName;
        }

        public string GetFriendlyTableName(string physicalTableName)
        {
            string friendlyTableName;

            // An unmapped table keeps its physical name.
            if (!_friendlyNames.TryGetValue(physicalTableName, out friendlyTableName))
                return physicalTableName;

            return friendlyTableName;
        }

        public string GetFriendlyFieldName(string physicalTableName, string physicalFieldName)
        {
            string friendlyFieldName;
            string key = GetFieldKey(physicalTableName, physicalFieldName);

            if (!_friendlyFieldNames.TryGetValue(key, out friendlyFieldName))
                return physicalFieldName;

            return friendlyFieldName;
        }

        public string GetPhysicalTableName(string friendlyTableName)
        {
            string physicalTableName;

            if (!_physicalNames.TryGetValue(friendlyTableName, out physicalTableName))
                return friendlyTableName;

            return physicalTableName;
        }

        public string GetPhysicalFieldName(string friendlyTableName, string friendlyFieldName)
        {
            string physicalFieldName;
            string key = GetFieldKey(friendlyTableName, friendlyFieldName);

            // An unmapped field keeps its friendly name. XmlDataReader relies on this when no
            // friendly name was defined.
            if (!_physicalFieldNames.TryGetValue(key, out physicalFieldName))
                return friendlyFieldName;

            return physicalFieldName;
        }
    }
}
