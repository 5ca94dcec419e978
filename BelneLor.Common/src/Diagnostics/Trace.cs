/*
 * Wraps System.Diagnostics.Trace so that output is gated by named TraceSwitch objects kept in a
 * list sorted by display name. Overloads forward step by step to a full form taking name, level
 * and message. Missing levels default to Verbose, and a missing name defaults to the first name
 * given to the constructor. That full form checks IsTraceLevel, prefixes the name via
 * FormatMessage and writes. StartTimer and StopTimer keep a stack of start times, and
 * FormatMessage appends the measured interval to the next message. The log interfaces forward to
 * the same methods, and Default keeps one instance per SessionContext.
 */
using System;
using System.Collections;
using System.Diagnostics;
using BelneLor.Common.Contexts;

namespace BelneLor.Common.Diagnostics
{
	public class Trace : IExceptionLog, IEventLog, ILog, IErrorLog
	{
		/// <summary>
		/// Set once for the type so that listeners are flushed after each write.
		/// </summary>
		static Trace()
		{
			System.Diagnostics.Debug.AutoFlush = true;
		}
		/// <summary>
		/// Name used by overloads that take no display name. It is the first array element, not the
		/// first name in sorted order.
		/// </summary>
		private string _strFirstDisplayName;
		/// <summary>
		/// Switches keyed by display name. The SortedList key order decides which switch sits at
		/// index 0.
		/// </summary>
		private SortedList _oTraceSwitches = new SortedList();
		/// <summary>
		/// Start times are handled last in, first out, so nested StartTimer and StopTimer pairs
		/// match up.
		/// </summary>
		private Stack _oTimers = new Stack();

		/// <summary>
		/// Looks up the instance stored in SessionContext under this type's full name. On first use
		/// it creates and stores one named Default, so each context has its own instance.
		/// </summary>
		public static Trace Default
		{
			get
			{
				Trace o = SessionContext.Context.GetData(typeof (Trace).FullName) as Trace;
				if (o == null)
				{
					o = new Trace("Default", "BelneLor.Common.Diagnostics default trace");
					SessionContext.Context.SetData(typeof (Trace).FullName, o);
				}
				return o;
			}
		}

		public Trace(string displayName) : this(displayName, displayName)
		{
		}

		public Trace(string displayName, string description) : this(new string[] {displayName}, description)
		{
		}

		public Trace(string[] displayNames) : this(displayNames, displayNames[0])
		{
		}

		/// <summary>
		/// Creates one TraceSwitch per name, all with the same description. A repeated name
		/// replaces the earlier switch, and an empty array throws IndexOutOfRangeException at
		/// displayNames[0].
		/// </summary>
		public Trace(string[] displayNames, string description)
		{
			_strFirstDisplayName = displayNames[0];
			foreach (string displayName in displayNames)
			{
				_oTraceSwitches[displayName] = new TraceSwitch(displayName, description);
			}
		}

		/// <summary>
		/// Level and the Trace flags below act on the switch whose name sorts first. This can
		/// differ from _strFirstDisplayName: with names Zeta and Alpha these read Alpha, while the
		/// overloads without a name check Zeta.
		/// </summary>
		public TraceLevel Level
		{
			get { return GetTraceSwitch(null).Level; }
			set { GetTraceSwitch(null).Level = value; }
		}

		public bool TraceError
		{
			get { return GetTraceSwitch(null).TraceError; }
		}

		public bool TraceInfo
		{
			get { return GetTraceSwitch(null).TraceInfo; }
		}

		public bool TraceVerbose
		{
			get { return GetTraceSwitch(null).TraceVerbose; }
		}

		public bool TraceWarning
		{
			get { return GetTraceSwitch(null).TraceWarning; }
		}

		public bool IsTraceLevel(TraceLevel level)
		{
			return IsTraceLevel(null, level);
		}

		public bool IsTraceLevel(string displayName)
		{
			/* we default this to the most stringent level */
			return IsTraceLevel(displayName, TraceLevel.Verbose);
		}

		/// <summary>
		/// With a null name this returns true when any switch reaches the level. With a name it
		/// checks only that switch, and an unknown name returns false.
		/// </summary>
		public bool IsTraceLevel(string displayName, TraceLevel level)
		{
			/*
			 * if we don't have a display name, run through all trace
			 * switches looking for a match
			 */
			if (displayName == null)
			{
				foreach (TraceSwitch traceSwitch in _oTraceSwitches.Values)
				{
					if (CompareTraceLevel(traceSwitch.Level, level))
					{
						return true;
					}
				}
			}
				/* otherwise, try and match based on the display name */
			else
			{
				TraceSwitch traceSwitch = (TraceSwitch) _oTraceSwitches[displayName];
				if (traceSwitch != null)
				{
					return CompareTraceLevel(traceSwitch.Level, level);
				}
			}
			return false;
		}

		/// <summary>
		/// TraceLevel runs Off 0, Error 1, Warning 2, Info 3, Verbose 4. A switch at Info therefore
		/// passes a Warning request (3 &gt;= 2) but fails a Verbose one (3 &lt; 4).
		/// </summary>
		private bool CompareTraceLevel(TraceLevel a, TraceLevel b)
		{
			return ((int) a >= (int) b);
		}

		public bool GetTraceError(string displayName)
		{
			return GetTraceSwitch(displayName).TraceError;
		}

		public bool GetTraceInfo(string displayName)
		{
			return GetTraceSwitch(displayName).TraceInfo;
		}

		public bool GetTraceVerbose(string displayName)
		{
			return GetTraceSwitch(displayName).TraceVerbose;
		}

		public bool GetTraceWarning(string displayName)
		{
			return GetTraceSwitch(displayName).TraceWarning;
		}

		/// <summary>
		/// An unknown name yields null, so GetTraceError and the other Get methods then throw
		/// NullReferenceException.
		/// </summary>
		private TraceSwitch GetTraceSwitch(string displayName)
		{
			if (displayName == null)
			{
				return (TraceSwitch) _oTraceSwitches.GetByIndex(0);
			}
			else
			{
				return (TraceSwitch) _oTraceSwitches[displayName];
			}
		}

		/// <summary>
		/// Every public Write, WriteIf, WriteLine, Assert and timer method carries
		/// Conditional("TRACE"). Calls to them are removed from callers compiled without the TRACE
		/// symbol.
		/// </summary>
		[Conditional("TRACE")]
		public void Write(object value)
		{
			Write(TraceLevel.Verbose, value);
		}

		[Conditional("TRACE")]
		public void Write(string message)
		{
			Write(TraceLevel.Verbose, message);
		}

		[Conditional("TRACE")]
		public void WriteIf(bool condition, object value)
		{
			WriteIf(TraceLevel.Verbose, condition, value);
		}

		[Conditional("TRACE")]
		public void WriteIf(bool condition, string message)
		{
			WriteIf(TraceLevel.Verbose, condition, message);
		}

		[Conditional("TRACE")]
		public void WriteLine(object value)
		{
			WriteLine(TraceLevel.Verbose, value);
		}

		[Conditional("TRACE")]
		public void WriteLine(string message)
		{
			WriteLine(TraceLevel.Verbose, message);
		}

		[Conditional("TRACE")]
		public void WriteLineIf(bool condition, object value)
		{
			WriteLineIf(TraceLevel.Verbose, condition, value);
		}

		[Conditional("TRACE")]
		public void WriteLineIf(bool condition, string message)
		{
			WriteLineIf(TraceLevel.Verbose, condition, message);
		}

		[Conditional("TRACE")]
		public void Assert(bool condition)
		{
			Assert(TraceLevel.Verbose, condition);
		}

		[Conditional("TRACE")]
		public void Assert(bool condition, string message)
		{
			Assert(TraceLevel.Verbose, condition, message);
		}

		[Conditional("TRACE")]
		public void Assert(bool condition, string message, string detailMessage)
		{
			Assert(TraceLevel.Verbose, condition, message, detailMessage);
		}

		[Conditional("TRACE")]
		public void Write(TraceLevel level, object value)
		{
			Write(_strFirstDisplayName, level, value);
		}

		[Conditional("TRACE")]
		public void Write(TraceLevel level, string message)
		{
			Write(_strFirstDisplayName, level, message);
		}

		[Conditional("TRACE")]
		public void WriteIf(TraceLevel level, bool condition, object value)
		{
			WriteIf(_strFirstDisplayName, level, condition, value);
		}

		[Conditional("TRACE")]
		public void WriteIf(TraceLevel level, bool condition, string message)
		{
			WriteIf(_strFirstDisplayName, level, condition, message);
		}

		[Conditional("TRACE")]
		public void WriteLine(TraceLevel level, object value)
		{
			WriteLine(_strFirstDisplayName, level, value);
		}

		[Conditional("TRACE")]
		public void WriteLine(TraceLevel level, string message)
		{
			WriteLine(_strFirstDisplayName, level, message);
		}

		[Conditional("TRACE")]
		public void WriteLineIf(TraceLevel level, bool condition, object value)
		{
			WriteLineIf(_strFirstDisplayName, level, condition, value);
		}

		[Conditional("TRACE")]
		public void WriteLineIf(TraceLevel level, bool condition, string message)
		{
			WriteLineIf(_strFirstDisplayName, level, condition, message);
		}

		[Conditional("TRACE")]
		public void Assert(TraceLevel level, bool condition)
		{
			Assert(_strFirstDisplayName, level, condition);
		}

		[Conditional("TRACE")]
		public void Assert(TraceLevel level, bool condition, string message)
		{
			Assert(_strFirstDisplayName, level, condition, message);
		}

		[Conditional("TRACE")]
		public void Assert(TraceLevel level, bool condition, string message, string detailMessage)
		{
			Assert(_strFirstDisplayName, level, condition, message, detailMessage);
		}

		/// <summary>
		/// Because of value.ToString(), a null value throws NullReferenceException instead of
		/// writing nothing.
		/// </summary>
		[Conditional("TRACE")]
		public void Write(string displayName, TraceLevel level, object value)
		{
			Write(displayName, level, value.ToString());
		}

		[Conditional("TRACE")]
		public void Write(string displayName, TraceLevel level, string message)
		{
			if (IsTraceLevel(displayName, level))
			{
				System.Diagnostics.Trace.Write(FormatMessage(displayName, message));
			}
		}

		/// <summary>
		/// Builds name:message and adds a space and the pending timer reading in ms, then resets
		/// the reading so it appears only once. Name Default, message done and a reading of 42 give
		/// Default:done 42ms. A null message with no reading returns null.
		/// </summary>
		private string FormatMessage(string displayName, string message)
		{
			string output = null;
			if (message != null)
			{
				output = displayName +":"+message;
			}
			if (_lDiff != -1)
			{
				if (output == null)
				{
					output = string.Empty;
				}
				output += " "+ _lDiff+"ms";
				_lDiff = -1;
			}
			return output;
		}

		[Conditional("TRACE")]
		public void WriteIf(string displayName, TraceLevel level, bool condition, object value)
		{
			WriteIf(displayName, level, condition, value.ToString());
		}

		/// <summary>
		/// FormatMessage runs before the condition is tested, so a false condition still uses up a
		/// pending timer reading.
		/// </summary>
		[Conditional("TRACE")]
		public void WriteIf(string displayName, TraceLevel level, bool condition, string message)
		{
			if (IsTraceLevel(displayName, level))
			{
				System.Diagnostics.Trace.WriteIf(condition, FormatMessage(displayName, message));
			}
		}

		[Conditional("TRACE")]
		public void WriteLine(string displayName, TraceLevel level, object value)
		{
			WriteLine(displayName, level, value.ToString());
		}

		[Conditional("TRACE")]
		public void WriteLine(string displayName, TraceLevel level, string message)
		{
			if (IsTraceLevel(displayName, level))
			{
				System.Diagnostics.Trace.WriteLine(FormatMessage(displayName, message));
			}
		}

		[Conditional("TRACE")]
		public void WriteLineIf(string displayName, TraceLevel level, bool condition, object value)
		{
			WriteLineIf(displayName, level, condition, value.ToString());
		}

		[Conditional("TRACE")]
		public void WriteLineIf(string displayName, TraceLevel level, bool condition, string message)
		{
			if (IsTraceLevel(displayName, level))
			{
				System.Diagnostics.Trace.WriteLineIf(condition, FormatMessage(displayName, message));
			}
		}

		[Conditional("TRACE")]
		public void Assert(string displayName, TraceLevel level, bool condition)
		{
			Assert(displayName, level, condition, null);
		}

		[Conditional("TRACE")]
		public void Assert(string displayName, TraceLevel level, bool condition, string message)
		{
			Assert(displayName, level, condition, message, null);
		}

		/// <summary>
		/// Reaches System.Diagnostics.Trace.Assert only when the condition is false and the level
		/// is enabled. The formatted text only picks the overload: it is null only when the message
		/// is null and no reading is pending. The raw message and detail are what get passed, and
		/// the check clears any pending reading.
		/// </summary>
		[Conditional("TRACE")]
		public void Assert(string displayName, TraceLevel level, bool condition, string message, string detailMessage)
		{
			if (!condition && IsTraceLevel(displayName, level))
			{
				if (FormatMessage(displayName, message) == null)
				{
					System.Diagnostics.Trace.Assert(condition);
				}
				else
				{
					if (detailMessage == null)
					{
						System.Diagnostics.Trace.Assert(condition, message);
					}
					else
					{
						System.Diagnostics.Trace.Assert(condition, message, detailMessage);
					}
				}
			}
		}

		[Conditional("TRACE")]
		public void Write(string displayName, object value)
		{
			Write(displayName, TraceLevel.Verbose, value);
		}

		[Conditional("TRACE")]
		public void Write(string displayName, string message)
		{
			Write(displayName, TraceLevel.Verbose, message);
		}

		[Conditional("TRACE")]
		public void WriteIf(string displayName, bool condition, object value)
		{
			WriteIf(displayName, TraceLevel.Verbose, condition, value);
		}

		[Conditional("TRACE")]
		public void WriteIf(string displayName, bool condition, string message)
		{
			WriteIf(displayName, TraceLevel.Verbose, condition, message);
		}

		[Conditional("TRACE")]
		public void WriteLine(string displayName, object value)
		{
			WriteLine(displayName, TraceLevel.Verbose, value);
		}

		[Conditional("TRACE")]
		public void WriteLine(string displayName, string message)
		{
			WriteLine(displayName, TraceLevel.Verbose, message);
		}

		[Conditional("TRACE")]
		public void WriteLineIf(string displayName, bool condition, object value)
		{
			WriteLineIf(displayName, TraceLevel.Verbose, condition, value);
		}

		[Conditional("TRACE")]
		public void WriteLineIf(string displayName, bool condition, string message)
		{
			WriteLineIf(displayName, TraceLevel.Verbose, condition, message);
		}

		[Conditional("TRACE")]
		public void Assert(string displayName, bool condition)
		{
			Assert(displayName, TraceLevel.Verbose, condition);
		}

		[Conditional("TRACE")]
		public void Assert(string displayName, bool condition, string message)
		{
			Assert(displayName, TraceLevel.Verbose, condition, message);
		}

		[Conditional("TRACE")]
		public void Assert(string displayName, bool condition, string message, string detailMessage)
		{
			Assert(displayName, TraceLevel.Verbose, condition, message, detailMessage);
		}

		/// <summary>
		/// Last StopTimer result in milliseconds. -1 means none is pending, and FormatMessage sets
		/// it back to -1 after use.
		/// </summary>
		private long _lDiff = -1;

		[Conditional("TRACE")]
		public void StartTimer()
		{
			StartTimer(null);
		}

		/// <summary>
		/// Records a start time only when Verbose is enabled for the name, or for any switch when
		/// the name is null.
		/// </summary>
		[Conditional("TRACE")]
		public void StartTimer(string displayName)
		{
			if (IsTraceLevel(displayName, TraceLevel.Verbose))
			{
				_oTimers.Push(DateTime.Now);
			}
		}

		/// <summary>
		/// Stores the elapsed time truncated to whole milliseconds: a start at 0.000 s and a stop
		/// at 1.250 s give 1250. If Verbose was off at StartTimer but is on here, Pop takes another
		/// timer's start or throws InvalidOperationException on an empty stack.
		/// </summary>
		[Conditional("TRACE")]
		public void StopTimer(string displayName)
		{
			if (IsTraceLevel(displayName, TraceLevel.Verbose))
			{
				_lDiff = (long) DateTime.Now.Subtract((DateTime) _oTimers.Pop()).TotalMilliseconds;
			}
		}

		[Conditional("TRACE")]
		public void StopTimer()
		{
			StopTimer(null);
		}

		#region IExceptionLog Members

		/// <summary>
		/// Behaves exactly like Throw: it logs and then rethrows.
		/// </summary>
		void IExceptionLog.Push(Exception e)
		{
			((IExceptionLog)this).Throw(e);
		}

		/// <summary>
		/// Write(e) binds to Write(object), so e.ToString() is logged at Verbose under the first
		/// name before the exception is rethrown.
		/// </summary>
		void IExceptionLog.Throw(Exception e)
		{
			Write(e);
			throw e;
		}

		/// <summary>
		/// Logs only the message text, without the exception type or stack trace.
		/// </summary>
		void IExceptionLog.Write(Exception e)
		{
			Write(e.Message);
		}

		#endregion

		#region ILog Members
		/// <summary>
		/// Formats first, so "{0} rows" with 3 gives 3 rows. A malformed format string throws
		/// FormatException before anything is logged.
		/// </summary>
		void BelneLor.Common.Diagnostics.ILog.Write(string text, params object[] args)
		{
			string outputText = string.Format(text, args);

			Write(outputText);
		}

		void BelneLor.Common.Diagnostics.ILog.WriteLine(string text, params object[] args)
		{
			string outputText = string.Format(text, args);

			WriteLine(outputText);
		}

		/// <summary>
		/// These members forward to the Verbose overloads, which use the first name.
		/// </summary>
		void BelneLor.Common.Diagnostics.ILog.Write(object value)
		{
			Write(TraceLevel.Verbose, value);
		}

		void BelneLor.Common.Diagnostics.ILog.Write(string message)
		{
			Write(TraceLevel.Verbose, message);
		}

		void BelneLor.Common.Diagnostics.ILog.WriteLine(object value)
		{
			WriteLine(TraceLevel.Verbose, value);
		}

		void BelneLor.Common.Diagnostics.ILog.WriteLine(string message)
		{
			WriteLine(TraceLevel.Verbose, message);
		}

		#endregion
	}
}
