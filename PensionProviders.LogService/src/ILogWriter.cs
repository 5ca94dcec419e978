/*
 * Contract for a sink that receives each LogEntry through one Write call.
 */
namespace PensionProviders.LogService
{
    public interface ILogWriter
    {      
        void Write(LogEntry logEntry);
    }
}
