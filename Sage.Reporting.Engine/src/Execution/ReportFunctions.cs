using Sage.Expressions;

namespace Sage.Reporting.Engine
{
	/// <summary>
	/// The state of the report being run on this thread, which the report functions read.
	/// </summary>
	internal class ReportRun
	{
		[System.ThreadStatic]
		internal static ReportRun Current;

		/// <param name="groupCount">The report's number of groups.</param>
		internal ReportRun(int groupCount)
		{
			Counts = new int[groupCount + 1];
		}

		/// <summary>
		/// The rows read so far: in the whole report (at 0) and in the current group of each
		/// level (at the level, the outermost group at 1).
		/// </summary>
		internal int[] Counts { get; private set; }

		/// <summary>
		/// The level of the section being rendered.
		/// </summary>
		internal int Level { get; set; }
	}

	/// <summary>
	/// Functions that report expressions can call while a report runs.
	/// </summary>
	[FunctionLibrary(FunctionLibraryOptions.ExplicitExport | FunctionLibraryOptions.ForceSideEffects)]
	internal static class ReportFunctions
	{
		/// <summary>
		/// The number of rows in the group the section belongs to (the whole report for page
		/// headers and footers), as far as the run has read them.
		/// </summary>
		public static int Count()
		{
			var run = ReportRun.Current;
			return run == null ? 0 : run.Counts[run.Level];
		}
	}
}
