using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.Query.Engine.DataProvider.Sqlite
{
    /// <summary>
    /// Used to process the Sqlite connection string
    /// </summary>
    internal class ConnectionString
    {
        private const string DataPathElementName = "DATA SOURCE";
        private const int ElementParts = 2;
        private readonly char[] ElementsSeparator = {';'};

        private readonly Dictionary<string, string> connectionElements;

        private readonly char[] ValueSeparator = {'='};

        public ConnectionString(string connectionString)
        {
            // An empty string is rejected with the same exception as null.
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new ArgumentNullException("connectionString");
            }
            // Keys are upper-cased, values (the path among them) keep their case, which matters
            // where the file system's does. A repeated key makes ToDictionary throw. Keys split on
            // the first '=' and values keep everything after it, so "Data Source=a=b" gives key
            // "DATA SOURCE" and value "a=b"; an element with no '=' gets itself as its value.
            connectionElements = connectionString.Split(ElementsSeparator, StringSplitOptions.RemoveEmptyEntries).ToDictionary(
                e => e.Split(ValueSeparator).FirstOrDefault().ToUpper(),
                e => e.Split(ValueSeparator, ElementParts).LastOrDefault());
        }
        public string DatabasePath
        {
            get
            {
                if (connectionElements.ContainsKey(DataPathElementName))
                {
                    return connectionElements[DataPathElementName];
                }
                return null;
            }
            set
            {
                connectionElements[DataPathElementName] = value;
            }
        }

        public override string ToString()
        {
            // Elements with an empty key are dropped; values are written back unquoted, in
            // dictionary order.
            return string.Join(";", connectionElements.Where(kp => !string.IsNullOrEmpty(kp.Key)).Select(
            kp => kp.Key + "=" + kp.Value));
        }
    }
}
