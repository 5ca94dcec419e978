using System;

namespace BelneLor.Common.Printing
{
	/// <summary>
	/// Summary description for ReportLineEventArgs.
	/// </summary>
    public class ReportLineEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the line being measured when the event is raised.
		/// </summary>
		ReportLine _oReportLine;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="reportLine">Associated reportline to be found by CurrentLine property.</param>
		public ReportLineEventArgs(ReportLine reportLine)
		{
			_oReportLine = reportLine;
		}

		/// <summary>
		/// Corresponding reportline (property)
		/// </summary>
		public ReportLine CurrentLine
		{
			get 
			{
				return _oReportLine;
			}
		}
		
	}

	/// <summary>
	/// The event handler for the ReportLineEventArgs
	/// </summary>
	public delegate void ReportLineEventHandler(object sender, ReportLineEventArgs e);
}
