/*
 * PayrollException carries a PayrollExceptionCode, and each constructor that takes a code funnels
 * into the four-argument constructor, which stores the code and tries to write an Error entry to
 * the Windows event log. Constructors without a code neither log nor change the code from Default.
 * The static _bLog flag is shared by all instances, so one failed write turns off event logging
 * for every later exception. Serialization saves and restores the code under the key
 * "PayrollExceptionCode".
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Security.Permissions;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace CalbeTro.Payroll.Business.Exceptions
{
    /// <summary>
    /// Exception used by the PDK. This exception is always raised through methods that are in the interface.
    /// </summary>
    [Serializable]
    public class PayrollException : Exception
    {
        /// <summary>
        /// Like the next two constructors, this one leaves Code at Default (100) and writes nothing
        /// to the event log.
        /// </summary>
        public PayrollException()
        {
        }

        public PayrollException(String message)
            : base(message)
        {
        }

        public PayrollException(String message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// The null is cast so that overload resolution picks the PayrollException overload, which
        /// then forwards to the general constructor.
        /// </summary>
        public PayrollException(PayrollExceptionCode code)
            : this(code, string.Empty, (PayrollException)null)
        {
        }

        public PayrollException(PayrollExceptionCode code, string message)
            : this(code, message, (PayrollException)null)
        {
        }

        public PayrollException(PayrollExceptionCode code, Exception innerException)
            : this(code, string.Empty, innerException)
        {
        }

        /// <summary>
        /// The cast to Exception is needed: passing a PayrollException unchanged would resolve to
        /// this same constructor.
        /// </summary>
        public PayrollException(PayrollExceptionCode code, string message, PayrollException innerException)
            : this(code, message, (Exception)innerException)
        {
        }

        public PayrollException(PayrollExceptionCode code, string message, Exception innerException)
            : base(message, innerException)
        {
            _iCode = code;
            // Every code-bearing construction attempts a log entry, even with Default and an empty
            // message.
            WriteEventLogEntry(code, message, innerException);
        }

        protected PayrollException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key must match the one written in GetObjectData, or deserialization fails.
            this._iCode = (PayrollExceptionCode)info.GetValue("PayrollExceptionCode", typeof(PayrollExceptionCode));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PayrollExceptionCode", this._iCode, typeof(PayrollExceptionCode));
        }

        /// <summary>
        /// Exception code
        /// </summary>
        public PayrollExceptionCode Code
        {
            get
            {
                return _iCode;
            }
        }

        private void WriteEventLogEntry(PayrollExceptionCode code)
        {
            WriteEventLogEntry(code, null);
        }

        private void WriteEventLogEntry(PayrollExceptionCode code, string message)
        {
            WriteEventLogEntry(code, message, null);
        }

        private void WriteEventLogEntry(PayrollExceptionCode code, string message, Exception innerException)
        {
            // Once any instance sets this static flag to false, no later instance attempts to log.
            if (_bLog)
            {
                try
                {
                    EventLogPermission ep = new EventLogPermission();
                    ep.Demand();

                    StringBuilder oSb = new StringBuilder();

                    // Falls back to the name of the assembly running this code, so the event
                    // source is never null.
                    if (this.Source == null)
                    {
                        this.Source = Assembly.GetExecutingAssembly().GetName().Name;
                    }

                    if (!EventLog.SourceExists(this.Source))
                    {
                        try
                        {
                            // A null log name registers the source under the Application log; if
                            // creation fails, the later WriteEntry may fail and disable logging.
                            EventLog.CreateEventSource(this.Source, null);
                        }
                        catch
                        {
                            //ignore any possible error when creating the event source
                        }
                    }

                    oSb.Append(ExceptionStrings.PayrollException_Default);

                    // For example, SecurityRead (2301) appends "Code: SecurityRead, " and the
                    // resource text stored under the key "SecurityRead", which is empty if no such
                    // resource exists.
                    if (code != 0)
                    {
                        oSb.Append(
                            String.Format("{0}Code: {1}, {2}",
                                Environment.NewLine,
                                code,
                                ExceptionStrings.ResourceManager.GetString(code.ToString())
                            )
                        );
                    }

                    // Null and empty messages are both left out.
                    if ((message != null) && (message.Length > 0))
                    {
                        oSb.Append(Environment.NewLine);
                        oSb.Append(message);
                    }

                    if (innerException != null)
                    {
                        oSb.Append(Environment.NewLine);
                        oSb.Append(innerException.ToString());
                    }

                    EventLog oEventLog = new EventLog();
                    oEventLog.Source = this.Source;

                    try
                    {
                        // A Win32Exception from the event log disables logging rather than
                        // escaping from the exception constructor.
                        oEventLog.WriteEntry(oSb.ToString(), EventLogEntryType.Error);
                    }
                    catch (Win32Exception)
                    {
                        //unhandeble exception coming from the event log
                        _bLog = false;
                    }

                }
                catch
                {
                    // Any other failure, such as a denied EventLogPermission demand, also turns
                    // logging off for good.
                    _bLog = false;
                    //ignore errors when trying to write the event log entry
                    //may not have the permissions to write the entry
                }
            }
        }

        private static bool _bLog = true;
        /// <summary>
        /// The serialization constructor overwrites this default with the stored code.
        /// </summary>
        private readonly PayrollExceptionCode _iCode = PayrollExceptionCode.Default;

    }
}
