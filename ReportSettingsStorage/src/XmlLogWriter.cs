/*
 * Keeps a rolling XML log file of at most 100 entries. Each write loads the existing log, trims
 * the oldest entries, adds the new one with a timestamp and rewrites the file. Any failure is
 * swallowed, so logging never throws into the caller.
 */
using System;
using System.IO;

namespace ReportSettingsStorage
{
    public interface ILogWriter
    {
        void Write(LogEntry logEntry);
    }

    public class XmlLogWriter : ILogWriter
    {
        /// <summary>
        /// Static, so the most recent constructor given an existing folder decides the file for
        /// every instance. Until that happens it stays unset and writes do nothing.
        /// </summary>
        public static string LogFilePath { get; private set; }

        public XmlLogWriter(string path)
        {
            if (Directory.Exists(path))
            {
                LogFilePath = Path.Combine(path, "RetainReportSettingsLog.xml");
            }
        }

        #region ILogWriter Members

        public void Write(LogEntry logEntry)
        {
            try
            {
                if (!String.IsNullOrEmpty(LogFilePath))
                {
                    Log log = null;
                    if (File.Exists(LogFilePath))
                    {
                        log = XmlUtilities.FromFile<Log>(LogFilePath);
                        if (log.Entries.Count >= 100)
                        {
                            // Trims to 99 entries before the add, so the file holds at most 100.
                            // For example, with 105 stored, 6 are removed from the front.
                            log.Entries.RemoveRange(0, (log.Entries.Count - 100) + 1);
                        }
                    }
                    else
                    {
                        log = new Log();
                        // Creates an empty file so that the later Truncate open, which requires an
                        // existing file, succeeds.
                        File.Create(LogFilePath).Close();
                    }

                    logEntry.Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    log.Entries.Add(logEntry);
                    XmlUtilities.ToStream<Log>(log, File.Open(LogFilePath, FileMode.Truncate, FileAccess.Write));
                }
            }
            catch (Exception) { }
        }

        #endregion
    }
}
