using System;
using System.Reflection;
using Sage.Reporting.Model;
using Sage.Reporting.Services;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using System.IO;
using Sage.Xml.Serialization;
using System.Collections.Generic;
using CalbeTro.Payroll.Business.Exceptions;
using System.Data.Common;
using CalbeTro.Payroll.Business.Reporting.Criteria;
using CalbeTro.Payroll.Business.Reporting.DataProvider;
using CalbeTro.Payroll.Business.Reporting.RequiredTables;
using System.Text;
using System.Data;
using CalbeTro.Payroll.Business.Reporting.Utilities;
using Sage.Expressions;
using Sage.Reporting.Engine.Integration;
using ReportType = Sage.Query.Engine.DataProvider.Default.ReportType;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// Provides the data provider implementation for the payroll.
	/// </summary>
	/// <remarks>
	/// This class serves as the main connection with any super host program which contains the
	/// reporting engine.
	/// </remarks>
	//////////////////////////////////////////////////////////////////////////////////
	// VallaZoDataProvider
	// Payroll specific data provider
	//////////////////////////////////////////////////////////////////////////////////
	public abstract class VallaZoDataProvider : Sage.Query.Engine.DataProvider.Default.DataProvider, IInformation, IReportConfigurationService, IFeatureConfigurationService, ICustomCriteriaProcessor, ICustomQueryProcessor, IServiceProvider
	{
		#region Fields and Properties

		private object _loadedReportTypeSchema = null;
		private ISchema _cachedSchema = null;
		//New member: context class to retrieve login info outside this DataProvider
		protected VallaZoDataProviderContext _currentContext = null;

		private enum PayrollAccessRights
		{
			PreUpdateReports = 201,
			PostUpdateReports = 202,
			P32Report = 204,
			P46AReport = 205,
			HistoricalData=144
		}

		private bool _bLoggingIn = false;

		private string _strReportsBaseDir = string.Empty;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="VallaZoDataProvider"/> class.
		/// </summary>
		public VallaZoDataProvider():base()
		{
			System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
			// Construct a context instance 
			_currentContext = CreateDataProviderContext();

			this.RegisterService(typeof(ICustomCriteriaProcessor), this);
			this.RegisterService(typeof(ICustomQueryProcessor), this);
			this.RegisterService(typeof(IReportConfigurationService), this);
			this.RegisterService(typeof(IFeatureConfigurationService), this);
			this.RegisterService(typeof(IServiceProvider), this);
			this.RegisterService(typeof(IInformation), this);
		}

		private static Assembly CurrentDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
		{
			AssemblyName assemblyName = new AssemblyName(args.Name);

			string newFile = string.Empty;
			string path = string.Empty;
			string file = string.Empty;

			if (assemblyName.Name.StartsWith("CalbeTro.Payroll"))
			{
				Assembly callingAssembly = Assembly.GetExecutingAssembly();
				string folder = Path.GetDirectoryName(callingAssembly.Location);
				newFile = assemblyName.Name + ".dll";
				file = Path.Combine(folder, newFile);
				if (File.Exists(file))
					return Assembly.LoadFile(file);

				file = Path.ChangeExtension(file, ".exe");
				if (File.Exists(file))
					return Assembly.LoadFile(file);
			}

			return null;
		}

		internal abstract VallaZoSchema CreateSchema();
		internal abstract VallaZoDataProviderContext CreateDataProviderContext();
		internal abstract DbConnection GetNewConnection();

		public VallaZoDataProviderContext Context
		{
			get
			{
				return _currentContext;
			}
		}


		#region ICustomCriteriaProcessor Members

		public bool ApplyCriteriaToQuery(IReport report, IQuery query)
		{
			_currentContext.InitialCriteria = report.Criteria;

			// Apply Report Criteria to the query
			CriteriaParser criteriaParser = new CriteriaParser();

			string filter = criteriaParser.BuildFilter(report.Criteria, query.DataObject);

			if (filter != null && filter.Length > 0)
			{
				IExpression expression;
				if (query.Filter != null)
				{
					string tempExpressionString = query.Filter.Expression.ToString();

					expression = Sage.Expressions.ExpressionLibrary.Parse(string.Format("({0}) AND ({1})", tempExpressionString, filter));
				}
				else
				{
					expression = Sage.Expressions.ExpressionLibrary.Parse(filter);
				}

				if (query.Filter == null)
				{
					query.Filter = new Sage.Query.Engine.Filter();
				}

				query.Filter.Expression = expression;
			}

			CriteriaProcessorBase processor = CriteriaProcessorFactory.GetProcessor(report);
			if (processor != null)
				processor.ApplyCriteria(report, _currentContext, _cachedSchema as VallaZoSchema);

			return true;
		}

		public void SetDefaultCriteriaValues(IReport report)
		{
			_cachedSchema = null;

			EstablishContext(report.QueryAttributes);
			GetCurrentSchema(report.QueryAttributes);

			CriteriaProcessorBase processor = CriteriaProcessorFactory.GetProcessor(report);
			if (processor != null)
				processor.ProcessCriteria(report, _currentContext, _cachedSchema as VallaZoSchema);
		}

		#endregion

		#region IActionRequiredTables Members

		public string[] GetAdditionalUsedTables(string[] tablesInUse, Sage.Query.Engine.Model.IAttributes queryAttributes)
		{
			RequiredTablesBase requiredTablesProcessor = RequiredTablesFactory.GetTableLister(queryAttributes);
			string[] tempModifiedTablesInUse = null;

			if (requiredTablesProcessor != null)
				tempModifiedTablesInUse = requiredTablesProcessor.GetRequiredTables(tablesInUse, queryAttributes);

			return tempModifiedTablesInUse;
		}

		#endregion


		#region IServiceProvider Members

		public object GetService(Type serviceType)
		{
			if (serviceType == typeof(IInformation))
				return this;

			if (serviceType == typeof(IReportConfigurationService))
				return this;

			if (serviceType == typeof(ICustomCriteriaProcessor))
				return this;

			if (serviceType == typeof(ICustomQueryProcessor))
				return this;

			if (serviceType == typeof(IFeatureConfigurationService))
				return this;

			return null;
		}

		#endregion

		#region IInformation interface
		public Dictionary<string, string> Details
		{
			get
			{
				Dictionary<string, string> data = new Dictionary<string, string>();

				data.Add("Program Directory", GetProgramDirectory());
				data.Add("Data Server", GetDataServer());
				data.Add("Reports Root Path", GetReportsRootPath());

				return data;
			}
		}

		private string GetProgramDirectory()
		{
			return System.Reflection.Assembly.GetExecutingAssembly().Location;
		}

		private string GetReportsRootPath()
		{
			return _currentContext.ReportRootPath;
		}

		private string GetDataServer()
		{
			return "Payroll32";
		}
		#endregion

		#region IReportConfigurationService interface

		/// <summary>
		/// Called when a filepath is required.
		/// </summary>
		/// <param name="type">The type of path that is being requested.</param>
		/// <param name="operation">The operation the path will be used for.</param>
		/// <param name="operationArgument">Context sensitive argument specified when the path is requested.</param>
		/// <returns>A file path based on the parameters.</returns>
		protected override string OnGetFilePath(PathType type, PathOperation operation, object operationArgument)
		{
			return GetFilePath(type, operation, operationArgument);
		}

		/// <summary>
		/// Returns a file path with the default reporting definition for the specified report type.
		/// </summary>
		/// <param name="type">The type of report to retrieve the default report path for.</param>
		/// <returns>The default report path for the specified report type.</returns>
		public string GetDefaultReport(Sage.Reporting.Model.ReportType type)
		{
			return Path.Combine(_currentContext.ReportRootPath, "Default.report");
		}

		/// <summary>
		/// Called when a filepath is required.
		/// </summary>
		/// <param name="type">The type of path that is being requested.</param>
		/// <param name="operation">The operation the path will be used for.</param>
		/// <param name="operationArgument">Context sensitive argument specified when the path is requested.</param>
		/// <returns>A file path based on the parameters.</returns>
		public string GetFilePath(PathType type, PathOperation operation, object operationArgument)
		{
			string path = String.Empty;

			if (operation == PathOperation.Report && operationArgument is IReport)
			{
				IReport report = operationArgument as IReport;

				// Establish the standard reports root
				path = GetFilePath(type, PathOperation.Root, null);

				// Allow for user defined reports if we have a Type attribute
				if (report.QueryAttributes != null && report.QueryAttributes.Contains("Type"))
				{
					int reportType = Convert.ToInt32(report.QueryAttributes["Type"].Value);
					if (type == PathType.Output)
					{
						path = Path.Combine(path, "UserDef");
					}
				}
			}
			else
			{

				string queryReportsRoot = _currentContext.ReportRootPath;
				string reportsBase = queryReportsRoot;
				reportsBase = reportsBase.Substring(0, queryReportsRoot.LastIndexOf('\\'));

				if (type == PathType.Root)
				{
					return reportsBase;
				}
				else if (type == PathType.Output)
				{
					return queryReportsRoot;
				}


				return reportsBase;
			}


			return path;
		}

		/// <summary>
		/// Returns a collection of all report categories and types in the reporting engine.
		/// </summary>
		public IReportTypeGroup ReportTypes
		{
			get
			{
				if (_loadedReportTypeSchema == null)
				{
					FileSerializer serializer = new FileSerializer();
					string reportsRoot = string.Empty;
					
					reportsRoot = _currentContext.ReportRootPath;

					List<ReportTypeGroup> groupsToRemove = new List<ReportTypeGroup>();
					List<ReportType> reportsToRemove = new List<ReportType>();

					_loadedReportTypeSchema = serializer.LoadFromFile(Path.Combine(reportsRoot, Reporting.REPORT_TYPES_FILENAME));

					IReportTypeGroup rootGroup = _loadedReportTypeSchema as IReportTypeGroup;
					foreach (ReportTypeGroup group in rootGroup.SubGroups)
					{
						reportsToRemove.Clear();
						foreach (ReportType report in group.ReportTypes)
						{
							if (report.QueryAttributes.Contains("IncludeInReportDesigner"))
							{
								if (Convert.ToInt32(report.QueryAttributes["IncludeInReportDesigner"].Value) == 1)
								{
									report.QueryAttributes.Remove("IncludeInReportDesigner");
								}
								else
								{
									reportsToRemove.Add(report);
								}
							}
							else
							{
								reportsToRemove.Add(report);
							}
						}

						foreach (ReportType report in reportsToRemove)
						{
							group.ReportTypes.Remove(report);
						}

						if (group.ReportTypes.Count == 0)
						{
							groupsToRemove.Add(group);
						}
					}

					foreach (ReportTypeGroup group in groupsToRemove)
					{
						rootGroup.SubGroups.Remove(group);
					}
				}

				return _loadedReportTypeSchema as IReportTypeGroup;
			}
		}

		#endregion

		#region Local Methods
		protected void EstablishContext(IAttributes queryAttributes)
		{

			IAttributes providerAttributes = ((IDataProvider)this).Attributes;
			IAttributes mergedAttributes = _currentContext.MergeAttributes(queryAttributes, providerAttributes);

			if (_currentContext.IsLoggedOn)
			{
				// see if we can skip a logoff-logon
				if (!_currentContext.Matches(mergedAttributes))
				{
					// Change the context to the new attributes
					_currentContext.Change(mergedAttributes);
					
					if (string.IsNullOrEmpty(_currentContext.ConnectionString))
						throw new ReportingException(PayrollExceptionCode.ReportDataProviderError, Reporting.REPORT_EXCEPTION_DP_LOGON);
				}
			}
			else
			{
				if (_currentContext.Matches(mergedAttributes))
				{
					// Change the context to the new attributes
					if (!_bLoggingIn)
					{
						_bLoggingIn = true;

						bool loggedOn;
						try
						{
							_currentContext.Change(mergedAttributes);
							// Log the user on
							loggedOn = Logon(mergedAttributes);
						}
						finally
						{
							_bLoggingIn = false;
						}

						if (!loggedOn)
							throw new ReportingException(PayrollExceptionCode.ReportDataProviderError, Reporting.REPORT_EXCEPTION_DP_LOGON);
						
						// If the logon was successful, we can use the schema
						if (!_currentContext.IsLoggedOn || !_currentContext.IsCompanySelected || _currentContext.ConnectionString == string.Empty)
							throw new ReportingException(PayrollExceptionCode.ReportDataProviderError, Reporting.REPORT_EXCEPTION_DP_LOGON);
					}
				}
				else
				{
					_currentContext.Change(mergedAttributes);
					if (string.IsNullOrEmpty(_currentContext.ConnectionString))
						throw new ReportingException(PayrollExceptionCode.ReportDataProviderError, Reporting.REPORT_EXCEPTION_DP_LOGON);
				}
			}

			if (!DoesUserHaveAccessRight(mergedAttributes))
			{
				throw new ReportingException(PayrollExceptionCode.ReportDataProviderError, Reporting.REPORT_EXCEPTION_SECURITY);
			}

			_currentContext.ProcessDate = AttributeUtilities.GetProcessDate(mergedAttributes);
			_currentContext.AbsenceStartDate = AttributeUtilities.GetAbsenceStartDate(mergedAttributes);

			if (mergedAttributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_TYPE))
			{
				IAttribute attributeValue = mergedAttributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_TYPE];
				try
				{
					_currentContext.ReportType = (PayrollReportTypes)Convert.ToInt32(attributeValue.Value);
				}
				catch (Exception)
				{
					//this can happen on the Preview report screen - would rather just swallow it
				}
			}
		}

		protected override bool HandleException(Exception e)
		{
			return base.HandleException(e);
		}

		internal bool HandleExceptionInternal(Exception e)
		{
			return HandleException(e);
		}

		#endregion

		#region DataProvider Overrides
		protected override ISchema OnGetSchema(IAttributes queryAttributes)
		{
			EstablishContext(queryAttributes);

			// Establish the schema
			return GetCurrentSchema(queryAttributes);
		}

		protected override Sage.Query.Engine.DataProvider.Default.QueryFormatter OnGetQueryFormatter()
		{
			VallaZoQueryFormatter formatter = new VallaZoQueryFormatter();
			formatter.Context = _currentContext;
			return formatter;
		}

		/// <summary>
		/// Contains the logic for executing the new query and returning the
		/// reader for the query results.
		/// </summary>
		/// <returns>Returns the IRowReader for the query results.</returns>
		protected override IRowReader RunWorker(IQuery query)
		{
			//format the query to our new format
			VallaZoQueryFormatter formatter = new VallaZoQueryFormatter();
			formatter.Context = _currentContext;
			IQuery newQuery = formatter.FormatQuery(query, _cachedSchema as VallaZoSchema);

			return new VallaZoRowReader(_cachedSchema as VallaZoSchema, newQuery, base.RunWorker(newQuery));
		}

		protected override Features OnGetDisabledFeatures()
		{
			return Features.NoConfidentialFields;
		}

		protected override Features OnGetEnabledFeatures()
		{
			return base.OnGetEnabledFeatures() | Features.Deletion | Features.Insertion | Features.NoConfidentialFields | Features.Update;
		}

		protected override IReportTypeGroup OnGetReportTypes()
		{
			return ReportTypes;
		}

		#endregion

		#region Safe Accessors
		/// <summary>
		/// Retrieves the current schema.
		/// </summary>
		/// <param name="attributes"></param>
		/// <returns></returns>
		internal VallaZoSchema GetCurrentSchema(IAttributes attributes)
		{
			if (_cachedSchema == null)
			{
				VallaZoSchema loader = CreateSchema();
				loader.Load(this, attributes);
				this._cachedSchema = loader;
			}

			(_cachedSchema as VallaZoSchema).ResetAttributes(attributes);

			return _cachedSchema as VallaZoSchema;
		}

		/// <summary>
		/// Logs the application in to the database.
		/// </summary>
		/// <param name="attributes"></param>
		/// <returns></returns>
		internal bool Logon(IAttributes attributes)
		{
			GetCurrentSchema(attributes);

			if (_cachedSchema != null)
			{
				DbConnection connection = (_cachedSchema as VallaZoSchema).OpenConnection();
				if (connection != null && connection.State == ConnectionState.Open)
				{
					DbCommand command = connection.CreateCommand();
					StringBuilder sqlCommand = new StringBuilder();

					if (_currentContext.DatabaseID.Length > 0)
					{
						sqlCommand.AppendFormat("DELETE FROM {0}.sgtbl_EeRepSeln WHERE UserID = 1", _currentContext.DatabaseID);
					}
					else
					{
						sqlCommand.AppendFormat("DELETE FROM sgtbl_EeRepSeln WHERE UserID = 1");
					}

					command.CommandText = sqlCommand.ToString();
					command.ExecuteNonQuery();

					sqlCommand.Remove(0, sqlCommand.Length);

					if (_currentContext.DatabaseID.Length > 0)
					{
						sqlCommand.AppendFormat("INSERT INTO {0}.sgtbl_EeRepSeln (Reference, UserID) SELECT ep.Reference, 1 FROM sgtbl_EmployeePersonal ep", _currentContext.DatabaseID);
					}
					else
					{
						sqlCommand.AppendFormat("INSERT INTO sgtbl_EeRepSeln (Reference, UserID) SELECT ep.Reference, 1 FROM sgtbl_EmployeePersonal ep");
					}

					command.CommandText = sqlCommand.ToString();
					command.ExecuteNonQuery();

					_currentContext.IsLoggedOn = true;
					_currentContext.IsCompanySelected = true;
					_currentContext.UserID = 1;

					connection.Close();
					connection.Dispose();
				}
			}

			return _currentContext.IsLoggedOn;
		}
		#endregion

		#region Security
		/// <summary>
		/// Determines whether the user associated with the passed attributes has the
		/// right to run the report.
		/// </summary>
		/// <param name="queryAttributes">The query attributes of the report.</param>
		/// <returns></returns>
		private bool DoesUserHaveAccessRight(IAttributes queryAttributes)
		{
			// Do not check if a user has rights to access the report, as the payroll reports
			// are split into the 'Payroll' and 'Pensions' products. Having rights for one report
			// would still result in 'Field not found' as the table would not be 'attached' as per
			// sgdb_attachedTables for the product.
			return true;
		}

		/// <summary>
		/// Retrieves the correct access right from the payroll security system for the report type passed.
		/// </summary>
		/// <param name="reportType"></param>
		/// <returns></returns>
		private int GetAccessRightType(PayrollReportTypes reportType)
		{
			int rightNumber = 0;
			switch (reportType)
			{
				case PayrollReportTypes.Employee:
				case PayrollReportTypes.Company:
				case PayrollReportTypes.Absence:
				case PayrollReportTypes.CarsAndFuel:
				case PayrollReportTypes.YearEnd:
				case PayrollReportTypes.P11:
				case PayrollReportTypes.P35:
				case PayrollReportTypes.P1460:
				case PayrollReportTypes.CompanyStats:
				case PayrollReportTypes.P1460Form:
				case PayrollReportTypes.Department:
				case PayrollReportTypes.CostCentre:
				case PayrollReportTypes.PensionScheme:
				case PayrollReportTypes.HolidayScheme:
				case PayrollReportTypes.AttachmentType:
				case PayrollReportTypes.PaymentType:
				case PayrollReportTypes.DeductionType:
				case PayrollReportTypes.CompanyQDPattern:
				case PayrollReportTypes.SSPBand:
				case PayrollReportTypes.TaxBand:
				case PayrollReportTypes.MinimumWage:
				case PayrollReportTypes.NominalLink:
				case PayrollReportTypes.NiInformation:
				case PayrollReportTypes.BusinessMileageBand:
				case PayrollReportTypes.CarCCBand:
				case PayrollReportTypes.ContactAddress:
				case PayrollReportTypes.CompanyTables:
				case PayrollReportTypes.NomLinkSettings:
				case PayrollReportTypes.DefaultVariances:
				case PayrollReportTypes.AuditRecords:
				case PayrollReportTypes.Forecast:
				case PayrollReportTypes.ForecastVar:
				case PayrollReportTypes.AttachmentBand:
				case PayrollReportTypes.AdhocReport:
				case PayrollReportTypes.P32Payments:
				case PayrollReportTypes.NationalHolidays:
				case PayrollReportTypes.LoanTypes:
				case PayrollReportTypes.CO2Reductions:
				case PayrollReportTypes.CO2NonApp:
				case PayrollReportTypes.P38AEmployees:
				case PayrollReportTypes.ScheduleOfPayments:
				case PayrollReportTypes.TaxCodeHistory:
				case PayrollReportTypes.NiInformation_Directors:
					rightNumber = (int)PayrollAccessRights.PostUpdateReports;
					break;

				case PayrollReportTypes.PreUpdate:
				case PayrollReportTypes.Variance:
				case PayrollReportTypes.Payslip:
				case PayrollReportTypes.Cheque:
				case PayrollReportTypes.CashAnalysis:
				case PayrollReportTypes.CoinAnalysis:
					rightNumber = (int)PayrollAccessRights.PreUpdateReports;
					break;

				case PayrollReportTypes.P32:
					rightNumber = (int)PayrollAccessRights.P32Report;
					break;

				case PayrollReportTypes.History:
				case PayrollReportTypes.HistoricalPayslip:
					rightNumber = (int)PayrollAccessRights.HistoricalData;
					break;
			}

			return rightNumber;
		}
		#endregion
	}
}
