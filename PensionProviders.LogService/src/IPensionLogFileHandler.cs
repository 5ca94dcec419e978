/*
 * Contract for saving and loading a provider's processed or pending PensionLog within a folder;
 * saving reports success as a bool.
 */
namespace PensionProviders.LogService
{
    public interface IPensionLogFileHandler
    {
        bool ToFile(PensionLog log, LogFileType logType, string folderPath, string providerName);
        PensionLog FromFile(LogFileType logType, string folderPath, string providerName);
    }
}
