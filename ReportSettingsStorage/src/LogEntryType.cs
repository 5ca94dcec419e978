/*
 * Three log entry kinds, given default underlying values 0, 1 and 2 in declaration order.
 */
namespace ReportSettingsStorage
{
    public enum LogEntryType
    {
        Information,
        Warning,
        Error
    }
}
