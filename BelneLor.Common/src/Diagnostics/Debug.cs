using System.Collections;
using System.Diagnostics;

namespace BelneLor.Common.Diagnostics
{
	/// <summary>
	/// The debug-build twin of Trace: a named log that holds one TraceSwitch per display name and
	/// writes to System.Diagnostics.Debug, so its writes vanish from release builds.
	/// </summary>
	public class Debug
	{
		private string _strFirstDisplayName;
		private SortedList _oTraceSwitches = new SortedList();

		public Debug(string[] displayNames, string description)
		{
			_strFirstDisplayName = displayNames[0];
			foreach (string displayName in displayNames)
			{
				_oTraceSwitches[displayName] = new TraceSwitch(displayName, description);
			}
		}

		public bool IsTraceLevel(string displayName, TraceLevel level)
		{
			TraceSwitch traceSwitch = (TraceSwitch) _oTraceSwitches[displayName];
			return traceSwitch != null && (int) traceSwitch.Level >= (int) level;
		}

		[Conditional("DEBUG")]
		public void WriteLine(string message)
		{
			WriteLine(_strFirstDisplayName, TraceLevel.Verbose, message);
		}

		[Conditional("DEBUG")]
		public void WriteLine(string displayName, TraceLevel level, string message)
		{
			if (IsTraceLevel(displayName, level))
			{
				System.Diagnostics.Debug.WriteLine(displayName + ":" + message);
			}
		}
	}
}
