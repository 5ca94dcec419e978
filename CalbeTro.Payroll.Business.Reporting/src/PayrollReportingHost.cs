using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sage.Query.Engine.Model;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation;
using CalbeTro.Payroll.Business.Reporting.Jet;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// The payroll's host of the reporting engine: it registers the payroll data source, and
	/// previews and exports payroll reports and prepares the data of external reports for a
	/// company database and user. Each report runs with the query attributes that tell the payroll
	/// data provider which database, user and dates it is for. Errors are shown to the user; with
	/// show-error-once set, only the first until the shown state is reset.
	/// </summary>
	public class PayrollReportingHost : IReportingEngineHost
	{
		/// <summary>
		/// Where a report's output goes.
		/// </summary>
		public enum ReportExportType
		{
			/// <summary>The default printer, once.</summary>
			Printer,
			/// <summary>The default printer, every copy and page.</summary>
			PrinterAll,
			PDF,
			CSV,
			XML,
			Excel
		}

		/// <summary>
		/// The name the payroll data source is registered under, and that payroll reports name.
		/// </summary>
		public const string DATA_SOURCE_NAME = "Payroll";

		/// <summary>
		/// The table PrepareDataForExternalReport builds for each kind of data.
		/// </summary>
		private static readonly Dictionary<ReportData, string> ExternalReportTables = new Dictionary<ReportData, string>
		{
			{ ReportData.P60, "sgtbl_P60Data" }
		};

		private static readonly object _errorLock = new object();
		private static bool _showErrorOnce;
		private static bool _errorAlreadyShown;

		public PayrollReportingHost()
		{
			Site = new ReportingEngine().CreateInstance(this);
		}

		#region IReportingEngineHost

		public IReportingEngineSite Site { get; set; }

		public object GetService(Guid identifier)
		{
			return (Site == null) ? null : Site.GetService(identifier);
		}

		#endregion

		#region Errors

		/// <summary>
		/// With showOnce set, an error is shown only while none has been shown since the last
		/// ResetErrorAlreadyShown; the setting holds for every host in the process.
		/// </summary>
		public void SetShowErrorOnce(bool showOnce)
		{
			lock (_errorLock)
			{
				_showErrorOnce = showOnce;
			}
		}

		public void ResetErrorAlreadyShown()
		{
			lock (_errorLock)
			{
				_errorAlreadyShown = false;
			}
		}

		private void ShowError(IWin32Window owner, Exception e, string reportPath)
		{
			lock (_errorLock)
			{
				if (_showErrorOnce && _errorAlreadyShown)
				{
					return;
				}
				_errorAlreadyShown = true;
			}

			string message = string.Format(Reporting.REPORT_EXCEPTION_HEADER_NO_MESSAGE, e.HResult, e.Message, e.Source, 0, reportPath);
			MessageBox.Show(owner, message, Reporting.REPORT_EXCEPTION_MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		/// <summary>
		/// Registers the payroll data provider under <see cref="DATA_SOURCE_NAME"/>, once per
		/// process.
		/// </summary>
		public void RegisterDatasource()
		{
			IDataSourceRegistrationService registration = (IDataSourceRegistrationService)GetService(ServiceIdentifiers.DataSourceRegistration);
			if (!registration.RegisteredNames.Contains(DATA_SOURCE_NAME, StringComparer.OrdinalIgnoreCase))
			{
				registration.Register(DATA_SOURCE_NAME, typeof(JetDataProvider).AssemblyQualifiedName, typeof(JetDataProvider).Assembly.Location, null);
			}
		}

		/// <summary>
		/// Runs the report for the database and user and shows it in a window; false where it
		/// failed (the error has then been shown).
		/// </summary>
		public bool PreviewReport(IWin32Window parentWindow, string strPath, string strDescription, bool bUseOle, string strDb, long lUserID, bool bIsAdmin, DateTime dtProcessDate, DateTime dtAbsenceStartDate)
		{
			try
			{
				IReport report = LoadReport(strPath, bUseOle, strDb, lUserID, bIsAdmin, dtProcessDate, dtAbsenceStartDate);
				((IPreviewService)GetService(ServiceIdentifiers.Preview)).Preview(parentWindow, report, strDescription);
				return true;
			}
			catch (Exception e)
			{
				ShowError(parentWindow, e, strPath);
				return false;
			}
		}

		/// <summary>
		/// Runs the report for the database and user and writes it to the output file in the
		/// format asked for, or prints it (on the printer the report names, else the default one;
		/// the output file is then not used); false where it failed (the error has then been shown).
		/// </summary>
		public bool ExportReport(ReportExportType exportType, string strPath, string strOutputPath, bool bUseOle, string strDb, long lUserID, bool bIsAdmin, DateTime dtProcessDate, DateTime dtAbsenceStartDate)
		{
			try
			{
				ExportType engineExportType;
				switch (exportType)
				{
					case ReportExportType.CSV:
						engineExportType = ExportType.Csv;
						break;
					case ReportExportType.XML:
						engineExportType = ExportType.Xml;
						break;
					case ReportExportType.Excel:
						engineExportType = ExportType.Excel;
						break;
					case ReportExportType.PDF:
						engineExportType = ExportType.Pdf;
						break;
					case ReportExportType.Printer:
					case ReportExportType.PrinterAll:
						engineExportType = ExportType.Printer;
						break;
					default:
						throw new NotSupportedException(string.Format("The reporting engine cannot send a report to {0}.", exportType));
				}

				IReport report = LoadReport(strPath, bUseOle, strDb, lUserID, bIsAdmin, dtProcessDate, dtAbsenceStartDate);
				((IExportService)GetService(ServiceIdentifiers.Export)).Export(report, engineExportType, strOutputPath);
				return true;
			}
			catch (Exception e)
			{
				ShowError(null, e, strPath);
				return false;
			}
		}

		/// <summary>
		/// Builds the table that external reports of that kind read (for P60s, the P60 data of the
		/// user's selected employees for the tax year of the process date) in the company database;
		/// false where it failed (the error has then been shown).
		/// </summary>
		public bool PrepareDataForExternalReport(ReportData dataToPrepare, string strDb, long lUserID, bool bIsAdmin, DateTime dtProcessDate)
		{
			try
			{
				RegisterDatasource();
				VallaZoDataProvider provider = (VallaZoDataProvider)Sage.Query.Engine.DataSourceRegistry.Current[DATA_SOURCE_NAME];
				VallaZoSchema schema = (VallaZoSchema)provider.GetSchema(CreateQueryAttributes(false, strDb, lUserID, bIsAdmin, dtProcessDate, DateTime.MinValue));

				IList<string> operations = CalculationFactory.GetCalculationBuilder(dataToPrepare)
					.CreateTableGenerationOperations(ExternalReportTables[dataToPrepare], dtProcessDate, lUserID);

				using (DbConnection connection = schema.OpenConnection())
				using (DbCommand command = connection.CreateCommand())
				{
					foreach (string operation in operations)
					{
						command.CommandText = (provider.Context.DatabaseID.Length > 0)
							? operation.Replace("{0}", provider.Context.DatabaseID)
							: operation.Replace("{0}.", string.Empty);
						try
						{
							command.ExecuteNonQuery();
						}
						catch (DbException)
						{
							// The table is dropped before it is built; there is none the first time.
							if (!operation.TrimStart().StartsWith("DROP TABLE", StringComparison.OrdinalIgnoreCase))
							{
								throw;
							}
						}
					}
				}
				return true;
			}
			catch (Exception e)
			{
				ShowError(null, e, ExternalReportTables.ContainsKey(dataToPrepare) ? ExternalReportTables[dataToPrepare] : dataToPrepare.ToString());
				return false;
			}
		}

		/// <summary>
		/// The report of the file, reading from the payroll data source with the attributes of
		/// the run.
		/// </summary>
		private IReport LoadReport(string strPath, bool bUseOle, string strDb, long lUserID, bool bIsAdmin, DateTime dtProcessDate, DateTime dtAbsenceStartDate)
		{
			RegisterDatasource();

			IReport report = ReportFile.LoadFile(strPath);
			report.DataProvider = DATA_SOURCE_NAME;
			foreach (IAttribute attribute in CreateQueryAttributes(bUseOle, strDb, lUserID, bIsAdmin, dtProcessDate, dtAbsenceStartDate))
			{
				report.QueryAttributes.Add(attribute);
			}
			return report;
		}

		/// <summary>
		/// The attributes that tell the payroll data provider whom and what a run is for: the
		/// company database, the user, whether the user is an administrator (absent where not), whether to open the
		/// database through OLE DB, the process date, and the start of the absence period where
		/// one is given.
		/// </summary>
		private static IAttributes CreateQueryAttributes(bool bUseOle, string strDb, long lUserID, bool bIsAdmin, DateTime dtProcessDate, DateTime dtAbsenceStartDate)
		{
			Sage.Query.Engine.Attributes attributes = new Sage.Query.Engine.Attributes();
			attributes.Add(new Sage.Query.Engine.Attribute(Reporting.REPORT_RUNTIME_ATTRIBUTE_DATABASE, strDb));
			attributes.Add(new Sage.Query.Engine.Attribute(Reporting.REPORT_RUNTIME_ATTRIBUTE_USER, lUserID));
			if (bIsAdmin)
			{
				attributes.Add(new Sage.Query.Engine.Attribute(Reporting.REPORT_RUNTIME_ATTRIBUTE_ADMIN, true));
			}
			if (bUseOle)
			{
				attributes.Add(new Sage.Query.Engine.Attribute(Reporting.REPORT_RUNTIME_ATTRIBUTE_USE_OLE, true));
			}
			attributes.Add(new Sage.Query.Engine.Attribute("ProcessDate", dtProcessDate));
			if (dtAbsenceStartDate != DateTime.MinValue)
			{
				attributes.Add(new Sage.Query.Engine.Attribute("AbsenceStartDate", dtAbsenceStartDate));
			}
			return attributes;
		}
	}
}
