/*
 * Global logging entry point for the assembly. Callers pass either a severity and text or an
 * exception, and each message becomes a LogEntry handed to whichever ILogWriter is currently set.
 * Nothing is recorded until LogWriter is assigned, which ReportSettingsStorageManager's
 * constructor does.
 */
namespace ReportSettingsStorage
{
    public static class Logger
    {
        public static ILogWriter LogWriter { get; set; }

        public static void Log(LogEntryType entryType, string description)
        {
            Log(entryType, description, null);
        }

        public static void Log(System.Exception e, string description)
        {
            if (e != null)
            {
                string message = null;
                if (e.InnerException != null)
                {
                    message = e.InnerException.Message;
                }
                // With no inner exception, message is null and concatenates as nothing, so the
                // text ends in a newline. The stack trace goes into Data.
                Log(LogEntryType.Error, description + " : " + e.Message + "\n" + message, e.StackTrace);
            }
        }

        private static readonly Log _log = new Log();

        private static void Log(LogEntryType entryType, string description, string data)
        {
            // The lock serializes calls from background workers and the calling thread, so
            // additions to the list and the writer's read-modify-write of the log file are not
            // interleaved.
            lock(_log)
            {
                if (LogWriter != null)
                {
                    LogEntry logEntry = new LogEntry
                    {
                        EntryType = entryType,
                        Description = description,
                        Data = data
                    };

                    _log.Entries.Add(logEntry);
                    LogWriter.Write(logEntry);
                }
            }
        }
    }
}
