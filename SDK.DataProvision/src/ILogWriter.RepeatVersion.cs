/*
 * Declares one method that writes a LogEntry somewhere.
 */
namespace SDK.DataProvision
{
    public interface ILogWriter   
    {
        void Write(LogEntry logEntry);
    }
}
