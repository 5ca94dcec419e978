using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using CalbeTroCommon;

namespace CalbeTro.Platform.DotNet
{
    /// <remarks>
    /// Provides support for logging an error string to an NT event log.
    /// </remarks>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("A8E62C00-1D65-4DE3-9EC0-36544B34BF41")]
    [System.Runtime.InteropServices.ProgId("DALRONO.16.Platform.DotNet.ExceptionLogger")]
    public sealed class ExceptionLogger
    {
        //* * * * * * * * * * * * * * * * * * * * *
        //  A couple of private members
        //* * * * * * * * * * * * * * * * * * * * *
        private static readonly CLogger _loggerClass;
        /// <summary>
        /// Used as both the event source name and the log name.
        /// </summary>
        private static string strSource = "ExceptionLog";
        //* * * * * * * * * * * * * * * * * * * * *

        //* * * * * * * * * * * * * * * * * * * * *
        //  Static ctor
        //* * * * * * * * * * * * * * * * * * * * *
        static ExceptionLogger()
        {
			_loggerClass = new CLoggerClass();
        }

		/// <remarks>
		/// Write an string message to the NT event log
		/// </remarks>
		/// <param name="strError">error string</param>
		public static void LogError (string strError)
		{
			try
			{
				// Check it the log level is set
				if(_loggerClass.IsErrorLogLevelEnabled)
				{
					// Create it if It dosen't exist
					if (EventLog.SourceExists(strSource) == false)
					{
						// Creating an event source needs administrative rights, and the new source
						// may not be usable until later.
						EventLog.CreateEventSource (strSource, strSource);
					}
					
					EventLog oEventLog = new EventLog ();
					if (oEventLog != null)
					{
						oEventLog.Source = strSource;
						oEventLog.WriteEntry (strError, EventLogEntryType.Error);
						oEventLog.Close();
					}
				}
			}
			catch (System.InvalidCastException)
			{
			}
			catch (System.Security.SecurityException)
			{
			}
		}
	}
}
