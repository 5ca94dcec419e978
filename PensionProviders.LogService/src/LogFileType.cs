/*
 * Tells the processed log apart from the pending log for reading or writing.
 */
namespace PensionProviders.LogService
{
    public enum LogFileType
    {
        Processed,
        Pending
    }
}
