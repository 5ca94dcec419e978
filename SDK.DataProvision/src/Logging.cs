using System;
using System.IO;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    /// <summary>
    /// Structure for an entry in a log
    /// </summary>
    public class LogEntry
    {
        /// <summary>
        /// Constructor intialises any strings to empty strings rather than null
        /// </summary>
        public LogEntry()
        {
            // Time is left null here; XmlLogWriter.Write stamps it when the entry is written.
            Description = Data = string.Empty;
        }
    
        /// <summary>
        /// The completion date / time for the export operation
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// The operation - create assessment, update assessment etc
        /// </summary>
        public LogEntryType EntryType { get; set; }

        /// <summary>
        /// The result of the operation - success or failure
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// And data provided by the exporter to be logged 
        /// </summary>
        public string Data { get; set; }
    }

    /// <summary>
    /// Interface to any facilities that write the log somewhere permanent such as
    /// a file or debug output.   Important that this only writes a single entry...
    /// and does nothing else 
    /// </summary>
    public interface ILogWriter
    {
        void Write(LogEntry logEntry);
    }

    /// <summary>
    /// Static class that allows importer / exporter notification to all log writers
    /// </summary>
    public static class Logger
    {
        public static ILogWriter LogWriter { get; set; }

        /// <summary>
        /// Log an operation
        /// </summary>
        /// <param name="entryType"></param>
        /// <param name="description"></param>
        public static void Log(LogEntryType entryType, string description)
        {
            // No extra data is attached, so the entry's Data stays null.
            Log(entryType, description, null);
        }

        /// <summary>
        /// Log something just now
        /// </summary>
        /// <param name="e"></param>
        /// <param name="description"></param>
        public static void Log(Exception e, string description)
        {
            // A null exception logs nothing at all.
            if (e != null)
            {
                string customInnerException = null;

                if (e.InnerException != null)
                {
                    customInnerException = e.InnerException.Message;
                }

                // With no inner exception the text ends in a bare newline, since null concatenates
                // as empty, e.g. "Load : bad file\n".
                var customDescription = description + " : " + e.Message + "\n" + customInnerException;

                var customStackTrace = e.StackTrace;

                Log(LogEntryType.Error, customDescription, customStackTrace);
            }
        }


        /// <summary>
        /// Notify to all the log writers, each of which is free to do what they like - file, message to UI etc.
        /// If a log writer fails, we continue with other writers - this mustnt block   
        /// </summary>
        /// <param name="entryType">The kind of entry</param>
        /// <param name="description">import or export result</param>
        /// <param name="data">Any extra data about the operation</param>

        private static void Log(LogEntryType entryType, string description, string data)
        {
            // This might be better done as an actor queue in the future, but at this stage
            // we just lock the current log file during this operation to avoid write errors
            lock (_log)
            {
                // With no writer assigned, nothing is recorded, not even in the in-memory log.
                if (LogWriter != null)
                {
                    var entry = new LogEntry
                    {
                        EntryType = entryType,
                        Description = description,
                        Data = data
                    };

                    // Add to the full log
                    _log.Entries.Add(entry);

                    // The writer runs inside the lock, so concurrent callers wait until this write
                    // finishes.
                    LogWriter.Write(entry);
                }
            }

        }

        /// <summary>
        /// This instance is also the lock object shared by all Log calls.
        /// </summary>
        private static readonly Log _log = new Log();
    }

    public class XmlLogWriter : ILogWriter
    {
        /// <summary>
        /// Constructs a log file 
        /// </summary>
        /// <param name="path"></param>
        public XmlLogWriter(string path)
        {
            // If the folder does not exist, LogFilePath keeps its previous value (null at first)
            // and Write does nothing.
            if (Directory.Exists(path))
            {
                LogFilePath = Path.Combine(path, @"ImportExportLog.xml");
            }
        }

        /// <summary>
        /// Static, so constructing any XmlLogWriter with an existing folder changes the path for
        /// every instance.
        /// </summary>
        public static string LogFilePath
        {
            get; private set;
        }

        public void Write(LogEntry logEntry)
        {
            // Any failure, such as an unreadable or malformed file, is swallowed so writing a log
            // entry never throws.
            try
            {
                if (!string.IsNullOrEmpty(LogFilePath))
                {
                    Log log = null;

                    if (File.Exists(LogFilePath))
                    {
                        // If the log already exists, keep 100 entries:
                        log = XmlUtilities.FromFile<Log>(LogFilePath);

                        // Trims so at most 100 remain after the new entry is added: with 130
                        // entries, 31 of the oldest go, leaving 99 plus the new one.
                        if (log.Entries.Count >= 100)
                        {
                            log.Entries.RemoveRange(0, (log.Entries.Count - 100) + 1);
                        }
                    }
                    else
                    {
                        log = new Log();

                        File.Create(LogFilePath).Close();  // The FromFile and to file says file not there unless we create it first
                    }

                    // Local time in a sortable format, set at the moment of writing.
                    logEntry.Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    log.Entries.Add(logEntry);

                    // Truncate needs an existing file, which the create step above guarantees.
                    XmlUtilities.ToStream(log, File.Open(LogFilePath, FileMode.Truncate, FileAccess.Write));
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Some standard folder resolutions
    /// </summary>
    public class DesktopFolderResolution : IFolderResolution
    {
        public string GetFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }
    }

    public class ExecutingAssemblyFolderResolution : IFolderResolution
    {
        public string GetFolderPath()
        {
            // The folder holding this library's assembly, which may differ from the process
            // working directory.
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
    }
}
