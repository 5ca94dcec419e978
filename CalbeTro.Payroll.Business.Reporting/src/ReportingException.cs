using System;
using CalbeTro.Payroll.Business.Exceptions;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// Summary description for ReportingException.
	/// </summary>
	public class ReportingException : PayrollException
	{
		#region Constructors

		/// <summary>
		/// Constructor for ReportingException
		/// </summary>
		public ReportingException(PayrollExceptionCode code) : base(code) {}

		/// <summary>
		/// Constructor for ReportingException
		/// </summary>
		public ReportingException(PayrollExceptionCode code, Exception InnerException) : base(code, "", InnerException) {}

		/// <summary>
		/// Constructor for ReportingException
		/// </summary>
		public ReportingException(PayrollExceptionCode code, string strMessage) : base(code, strMessage) {}


		/// <summary>
		/// Constructor for ReportingException
		/// </summary>
		public ReportingException(PayrollExceptionCode code, string strMessage, Exception InnerException) : base(code, strMessage, InnerException) {}

		#endregion
	}
}
