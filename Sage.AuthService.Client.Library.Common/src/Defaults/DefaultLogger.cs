/*
 * Writes log messages to System.Diagnostics.Trace, one line each, made of a severity tag, the
 * optional library name and the message; all four ILogger methods go through one formatting
 * helper.
 */
using System.Diagnostics;
using Sage.AuthService.Client.Library.Common.Interfaces;

namespace Sage.AuthService.Client.Library.Common.Defaults
{
    /// <summary>
    /// A default implementation for writing messages to standard trace 
    /// </summary>
    public class DefaultLogger : ILogger
    {
        private readonly string _authServiceLibrary;

        /// <summary>
        /// With this constructor the name field stays null, which concatenation treats as empty, so
        /// a line reads "[INFO] msg".
        /// </summary>
        public DefaultLogger() { }

        public DefaultLogger(string authServiceLibrary)
        {
            _authServiceLibrary = authServiceLibrary;
        }

        private void OutputLogging(string severity, string message)
        {

            // No space separates tag and name, so with the name "Lib", Error("x") writes
            // "[ERROR]Lib x".
            Trace.WriteLine(severity + _authServiceLibrary + " " + message);
        }

        public void Debug(string msg)
        {
            OutputLogging("[DEBUG]", msg);
        }

        public  void Error(string msg)
        {
            OutputLogging("[ERROR]", msg);
        }

        public  void Info(string msg)
        {
            OutputLogging("[INFO]", msg);
        }

        public  void Warning(string msg)
        {
            OutputLogging("[WARNING]", msg);
        }
    }
}
