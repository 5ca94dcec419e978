/*
 * Severity levels for a log entry: Information, Warning and Error.
 */
namespace PensionProviders.LogService
{
    public enum LogEntryType
    {
        Information,
        Warning,
        Error
    }
}
