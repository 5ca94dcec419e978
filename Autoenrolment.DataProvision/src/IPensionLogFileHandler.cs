/*
 * Saves a pension log to, or loads it from, a file picked by log type, folder and provider name.
 */
using Autoenrolment.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision
{
    public interface IPensionLogFileHandler
    {
        bool ToFile (PensionLog log, LogFileType logType, string folderPath, string providerName);
        PensionLog FromFile(LogFileType logType, string folderPath, string providerName);
    }
}
