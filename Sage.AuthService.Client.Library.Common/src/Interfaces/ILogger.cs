namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    /// <summary>
    /// A provider interface for a simple logger
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Logs error message
        /// </summary>
        void Error(string msg);

        /// <summary>
        /// Logs warning message
        /// </summary>
        void Warning(string msg);

        /// <summary>
        /// Logs info message
        /// </summary>
        void Info(string msg);

        /// <summary>
        /// Logs debug message
        /// </summary>
        void Debug(string msg);
    }
}
