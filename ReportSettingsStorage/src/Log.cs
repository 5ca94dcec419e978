/*
 * Data shapes for the diagnostic log. Each LogEntry is one message with its severity, and Log is
 * the list of entries that XmlLogWriter reads from its XML file and writes back to it.
 */
namespace ReportSettingsStorage
{
    public enum LogEntryType
    {
        Info,
        Warning,
        Error
    }

    public class LogEntry
    {
        public LogEntry()
        {
            Description = Data = string.Empty;
        }

        /// <summary>
        /// Left null by the constructor; XmlLogWriter sets it when the entry is written.
        /// </summary>
        public string Time { get; set; }
        public LogEntryType EntryType { get; set; }
        public string Description { get; set; }
        public string Data { get; set; }
    }

    internal class Log
    {
        public Log()
        {
            Entries = new System.Collections.Generic.List<LogEntry>();
        }

        public System.Collections.Generic.List<LogEntry> Entries { get; set; }
    }
}
