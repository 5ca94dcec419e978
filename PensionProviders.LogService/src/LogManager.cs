namespace PensionProviders.LogService
{
    using System.IO;
    using Autoenrolment.DataProvision;

    /// <summary>
    /// Where a provider's pension logs lie: the processed and the pending log in the given folder,
    /// named as the log file handlers write them.
    /// </summary>
    public static class LogManager
    {
        public static string GetLogFilename(string folderPath, LogFileType logType, string providerName)
        {
            return Path.Combine(folderPath, PensionLogFileHandler.GetLogFileName(logType, providerName));
        }
    }
}
