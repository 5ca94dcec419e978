using System.Collections.Generic;

namespace SDK.DataProvision
{
    /// <summary>
    /// The whole log: the root object that XmlLogWriter reads from and writes to the log file, and
    /// that Logger keeps in memory.
    /// </summary>
    public class Log
    {
        public Log()
        {
            Entries = new List<LogEntry>();
        }

        public List<LogEntry> Entries { get; set; }
    }
}
