/*
 * Reads a report's descriptive attributes from an IReportInformation into a summary object that
 * callers then read through properties. Populate looks up each attribute by its key in Reporting
 * and keeps it only when its boxed runtime type matches exactly. It maps the category and type
 * integers to enums through ConvertCategory and ConvertType. A missing or differently typed
 * attribute leaves its field as it was, so a fresh instance keeps its defaults.
 */
#region using statements

using System;
using CalbeTro.Payroll.Business.Exceptions;
using CalbeTro.Payroll.Business.Reporting;

using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Model;

#endregion

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// Class used to populate Report Summary information
	/// </summary>
	public class ReportSummaryInformation
	{
		#region Summary Types

		/// <summary>
		/// The valid ReportType for reports
		/// </summary>
		public enum ReportCategory : int
		{
			Report,
			Layout,
			Letter,
			Label,
			Template,
			/// <summary>
			/// Reached from ReportType.DataForm in ConvertCategory; each other member is mapped
			/// from the ReportType member of the same name.
			/// </summary>
			Form,
			ReportData
		}

		#endregion

		#region Member variables

		private string _strFilename = string.Empty;
		private string _strDescription = string.Empty;
		private string _strName = string.Empty;
		/// <summary>
		/// Stays Report, the zero member, when no usable category attribute is read.
		/// </summary>
		private ReportCategory _eCategory;
		/// <summary>
		/// Stays at the zero value of PayrollReportTypes when no usable type attribute is read.
		/// </summary>
		private PayrollReportTypes _eType;
		private bool _bFixed;
		private bool _bNoEdit;
		/// <summary>
		/// Stays DateTime.MinValue when the last-run attribute is absent or is not a DateTime.
		/// </summary>
		private DateTime _lastUsedDate;

		#endregion

		#region Load methods

		/// <summary>
		/// Loads the summary information for the specified report file
		/// </summary>
		public void Populate(string strFilename, IReportInformation reportInformation)
		{			
			// Any failure while reading attributes is rethrown as a ReportingException with
			// ReportSummaryInformationError, so callers see one exception type.
			try
			{
				Object objAttrib = null;	

				// Stored before any attribute is read, so the filename is already set even if a
				// later read throws.
				this._strFilename = strFilename;

				objAttrib = reportInformation.GetAttribute(Reporting.REPORT_INFO_DESCRIPTION_ATTRIBUTE);
				// For a sealed type such as string, IsAssignableFrom on the runtime type acts as
				// an exact type match, so any other value is skipped and the field keeps its
				// previous content.
				if (objAttrib != null && objAttrib.GetType().IsAssignableFrom(typeof(string)))
				{
					this._strDescription = (string)objAttrib;
				}

				objAttrib = reportInformation.GetAttribute(Reporting.REPORT_INFO_NAME_ATTRIBUTE);
				if (objAttrib != null && objAttrib.GetType().IsAssignableFrom(typeof(string)))
				{
					this._strName = (string)objAttrib;
				}

				objAttrib = reportInformation.GetAttribute(Reporting.REPORT_INFO_CATEGORY_ATTRIBUTE);
				if (objAttrib != null)
				{
					// Only a boxed int or uint is accepted here. A uint above int.MaxValue makes
					// Convert.ToInt32 throw, which ends as ReportSummaryInformationError.
					if (objAttrib.GetType().IsAssignableFrom(typeof(int)) ||
						objAttrib.GetType().IsAssignableFrom(typeof(uint)))
					{
						this._eCategory = ConvertCategory(Convert.ToInt32(objAttrib));
					}
				}

				objAttrib = reportInformation.GetAttribute(Reporting.REPORT_INFO_TYPE_ATTRIBUTE);
				if (objAttrib != null)
				{
					// A boxed long or short fails this test and is ignored, leaving the type
					// unchanged.
					if (objAttrib.GetType().IsAssignableFrom(typeof(int)) ||
						objAttrib.GetType().IsAssignableFrom(typeof(uint)))
					{
						this._eType = ConvertType(Convert.ToInt32(objAttrib));
					}
				}

				objAttrib = reportInformation.GetAttribute(Reporting.REPORT_INFO_FIXED_ATTRIBUTE);
				if (objAttrib != null && objAttrib.GetType().IsAssignableFrom(typeof(bool)))
				{
					this._bFixed = (bool)objAttrib;
				}

				objAttrib = reportInformation.GetAttribute(Reporting.REPORT_INFO_NONEDITABLE_ATTRIBUTE);
				if (objAttrib != null && objAttrib.GetType().IsAssignableFrom(typeof(bool)))
				{
					this._bNoEdit = (bool)objAttrib;
				}
				// set last used date
				objAttrib = reportInformation.GetAttribute(Reporting.REPORT_INFO_LASTRUNDATE_ATTRIBUTE);
				if (objAttrib != null && objAttrib.GetType().IsAssignableFrom(typeof(DateTime)))
				{
					this._lastUsedDate = (DateTime)objAttrib;
				}
			}
			catch (Exception e)
			{
				throw new ReportingException(PayrollExceptionCode.ReportSummaryInformationError, e);
			}
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Filename and Name are the only properties with setters; every other value changes only
		/// through Populate.
		/// </summary>
		public string Filename
		{
			get { return this._strFilename; }
			set { this._strFilename = value;}
		}

		public string Name
		{
			get { return this._strName; }
			set { this._strName = value; }
		}

		public string Description
		{
			get { return this._strDescription; }
		}

		public PayrollReportTypes Type
		{
			get { return this._eType; }
		}

		public ReportCategory Category
		{
			get { return this._eCategory; }
		}

		public bool Fixed
		{
			get { return this._bFixed; }
		}

		public bool NonEditable
		{
			get { return this._bNoEdit; }
		}

		public DateTime LastUsedDate
		{
			get { return _lastUsedDate; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Convert the internal report type to the expected enumeration type
		/// </summary>
		private PayrollReportTypes ConvertType(int iType)
		{
			PayrollReportTypes eType = PayrollReportTypes.None;
			try
			{
				// Casting an int to an enum keeps any value, so an int with no matching
				// PayrollReportTypes member comes back as that raw value.
				eType = (PayrollReportTypes)iType;
			}
			catch (System.InvalidCastException e)
			{
				eType = PayrollReportTypes.None;
			}
			return eType;
		}

		/// <summary>
		/// Convert the internal report category to the expected enumeration type
		/// </summary>
		private ReportCategory ConvertCategory(int iCategory)
		{
			ReportCategory eCategory = ReportCategory.Report;
			ReportType eReportType = ReportType.Report;
			try
			{
				eReportType = (ReportType)iCategory;
			}
			catch (System.InvalidCastException e)
			{
			}

			// Any value that matches no case, including one outside ReportType, falls to default
			// and yields Report, so the result is always a defined ReportCategory member.
			switch (eReportType)
			{
				case ReportType.Report:
					{
						eCategory = ReportCategory.Report;
						break;
					}
				case ReportType.Layout:
					{
						eCategory = ReportCategory.Layout;
						break;
					}
				case ReportType.Letter:
					{
						eCategory = ReportCategory.Letter;
						break;
					}
				case ReportType.Label:
					{
						eCategory = ReportCategory.Label;
						break;
					}
				case ReportType.Template:
					{
						eCategory = ReportCategory.Template;
						break;
					}
				case ReportType.DataForm:
					{
						eCategory = ReportCategory.Form;
						break;
					}
				case ReportType.ReportData:
					{
						eCategory = ReportCategory.ReportData;
						break;
					}
				default:
					{
						eCategory = ReportCategory.Report;
						break;
					}
			}
			return eCategory;
		}

		#endregion
	}

}
