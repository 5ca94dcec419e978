using System;
using System.Collections.Generic;


namespace CalbeTro.Platform.DotNet
{
    /// <remarks>
    /// Provides support for writing messages to the log file(s).
    /// </remarks>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("A25C8BB5-8EEA-4DF0-9515-7D80A0BDD8F4")]
    [System.Runtime.InteropServices.ProgId("DALRONO.16.Platform.DotNet.DALRONOLogger")]
    public sealed class DALRONOLogger
    {
        /// <summary>
        /// COM logger created once per process when the type is first used.
        /// </summary>
        internal static readonly CalbeTroCommon.CLogger _loggerClass;

        /// <remarks>
        /// Static initializer for the <see cref="DALRONOLogger"/> class.
        /// </remarks>
        static DALRONOLogger()
        {
            // Obtain the CLogger object through its COM interface.
            _loggerClass = new CalbeTroCommon.CLoggerClass();
        }

        /// <remarks>
        /// Checks is ErrorLogLevel is enable
        /// </remarks>
        public static bool IsErrorLogLevelEnabled
        {
            get
            {
                try
                {
                    // Every wrapper here swallows only InvalidCastException from the COM object;
                    // other errors propagate.
                    return _loggerClass.IsErrorLogLevelEnabled;
                }
                catch (System.InvalidCastException)
                {
                    return false;
                }
            }
        }

        /// <remarks>
        /// Begins Nested Log Output to the log file(s)
        /// </remarks>
        /// <param name="_strMessage">The message to be output to the log file</param>
        public static void BeginNestedLog(string _strMessage)
        {
            try
            {
                // The message goes by ref because the COM signature requires it; the caller's
                // string is not affected.
                _loggerClass.BeginNestedLog(ref _strMessage);
            }
            catch (System.InvalidCastException)
            {
            }
        }

        /// <remarks>
        /// Ends Nested Log Output to the log file(s)
        /// </remarks>
        /// <param name="_strMessage">The message to be output to the log file</param>
        public static void EndNestedLog(string _strMessage)
        {
            try
            {
                _loggerClass.EndNestedLog(ref _strMessage);
            }
            catch (System.InvalidCastException)
            {
            }
        }

        /// <remarks>
        /// Output a string to the log file - if loglevel is non-zero
        /// </remarks>
        /// <param name="logLevel">Logging Level</param>
        /// <param name="_strMessage">The message to be output to the log file</param>
        public static void Log(CalbeTroCommon.LogLevel logLevel, string _strMessage)
        {
            try
            {
                _loggerClass.Log(logLevel, ref _strMessage);
            }
            catch (System.InvalidCastException)
            {
            }
        }

        /// <remarks>
        /// Begins Nested Log for Developer Output to the log file(s)
        /// </remarks>
        /// <param name="_strMessage">The message to be output to the log file</param>
        public static void BeginNestedLogForDeveloper(string _strMessage)
        {
            try
            {
                _loggerClass.BeginNestedLogForDeveloper(ref _strMessage);
            }
            catch (System.InvalidCastException)
            {
            }
        }

        /// <remarks>
        /// Ends Nested Log for Developer Output to the log file(s)
        /// </remarks>
        /// <param name="_strMessage">The message to be output to the log file</param>
        public static void EndNestedLogForDeveloper(string _strMessage)
        {
            try
            {
                _loggerClass.EndNestedLogForDeveloper(ref _strMessage);
            }
            catch (System.InvalidCastException)
            {
            }
        }

        /// <remarks>
        /// Provide a list of supporting dll files
        /// - if logging is enabled at the appropriate logging level
        /// </remarks>
        /// <param name="logLevel">Logging Level</param>
        /// <param name="_strFileName">The file name to output dependencies for.</param>
        public static void GetFileDependencies(CalbeTroCommon.LogLevel logLevel, string _strFileName,
            List<string> dependencies)
        {
            try
            {
                // A null list is replaced by a local list, so the results never reach the caller.
                if (dependencies == null)
                {
                    dependencies = new List<string>();
                }
                // Items are converted with ToString, whatever type the COM call returns.
                foreach (var item in _loggerClass.GetDependencies(logLevel, ref _strFileName))
                {
                    dependencies.Add(item.ToString());
                }
            }
            catch (System.InvalidCastException)
            {
            }
        }

        /// <remarks>
        /// Provide a list of supporting .NET dll files
        /// - if logging is enabled at the appropriate logging level
        /// </remarks>
        /// <param name="logLevel">Logging Level</param>
        /// <param name="_strFileName">The file name to output dependencies for.</param>
        public static void GetDotNetFileDependencies(CalbeTroCommon.LogLevel logLevel, string _strFileName,
            List<string> dependencies)
        {
            try
            {
                if (dependencies == null)
                {
                    dependencies = new List<string>();
                }
                // Same null-list behavior as GetFileDependencies.
                foreach (var item in _loggerClass.GetDotNetDependencies(logLevel, ref _strFileName))
                {
                    dependencies.Add(item.ToString());
                }
            }
            catch (System.InvalidCastException)
            {
            }
        }

        /// <remarks>
        /// Gets the DLL Version
        /// </remarks>
        /// <param name="_strFileName">The file name of the object to get version information about.</param>
        public static string GetDllVersion(string _strFileName)
        {
            try
            {
                return _loggerClass.GetDllVersion(ref _strFileName);
            }
            catch (System.InvalidCastException)
            {
                // An empty string signals that the version could not be read.
                return string.Empty;
            }
        }
    }
}
