/*
 * Tracks the reporting session: logon flags, user, selected database, connection string, dates and
 * report type. Change rebuilds this state from a set of attributes and then asks the subclass for
 * a connection string. Matches compares incoming attributes with the current state, so a caller
 * can skip rebuilding when nothing differs. MergeAttributes builds the combined set that both of
 * these are meant to receive.
 */
using System;
using Sage.Reporting.Model;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Utilities;

namespace CalbeTro.Payroll.Business.Reporting
{
	public abstract class VallaZoDataProviderContext
	{
		protected bool _bIsAdmin = false;

		protected bool _bLoggedOn = false;
		protected bool _bExternallyLoggedOn = false;
		protected bool _bCompanySelected = false;

		protected long _lUserID = -1;
		protected string _strDatabaseID = string.Empty;
		protected string _strDatabasePath = string.Empty;
		protected string _strConnectionString = string.Empty;
		/// <summary>
		/// Convert.ToDateTime(null) yields DateTime.MinValue, which serves as the unset date here
		/// and in SetDefaults.
		/// </summary>
		protected DateTime _dsProcessDate = Convert.ToDateTime(null);
		protected DateTime _dsAbsenceStartDate = Convert.ToDateTime(null);

		protected IAttributes _cachedAttributes = null;
		protected string _reportRootPath;

		PayrollReportTypes _type = PayrollReportTypes.Unset;

		/// <summary>
		/// Starts as a match and turns false on any difference. A user attribute matches only when
		/// logged on with the same user ID. A database attribute matches only when logged on with
		/// the same database ID. Without a database attribute, a directory attribute is compared
		/// with DatabasePath ignoring case, with no logon check. Attributes naming none of these
		/// always match; for example, a logged-off context given a user attribute returns false.
		/// </summary>
		public bool Matches(IAttributes attributes)
		{
			bool match = true;
			if (attributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_USER))
			{
				IAttribute attribute = attributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_USER];

				if (!_bLoggedOn)
					match = false;
				else if (AttributeUtilities.ReadLongValue(attribute) != _lUserID)
					match = false;

			}

			if (attributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_DATABASE))
			{
				IAttribute attribute = attributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_DATABASE];

				if (!_bLoggedOn)
					match = false;
				else if (attribute.Value.ToString() != _strDatabaseID)
					match = false;
			}
			else if (attributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_DIR))
			{
				match = match && DatabasePath.Equals(attributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_DIR].Value.ToString(), StringComparison.InvariantCultureIgnoreCase);
			}

			return match;
		}

		/// <summary>
		/// SetDefaults runs first, so any value not supplied again by these attributes is left
		/// cleared. The attributes are cached before GenerateConnectionString runs, so a subclass
		/// can read CachedAttributes while building the string.
		/// </summary>
		public void Change(IAttributes attributes)
		{
			this.SetDefaults();

			if (attributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_DATABASE))
			{
				_strDatabasePath = attributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_DATABASE].Value.ToString();

				// A database value without a backslash, such as "PAYROLL", becomes the database ID
				// as well as the path. A value like "C:\Data" is kept only as the path and leaves
				// the ID empty. Either way a company counts as selected.
				if (_strDatabasePath.IndexOf("\\") == -1)
				{
					_strDatabaseID = _strDatabasePath;
				}
				else
				{
					_strDatabaseID = "";
				}

				_bCompanySelected = true;
			}
			else if (attributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_DIR))
			{
				_strDatabasePath = attributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_DIR].Value.ToString();
			}

			if (attributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_ADMIN))
			{
				_bIsAdmin = AttributeUtilities.ReadBoolValue(attributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_ADMIN]);
			}
			else
			{
				_bIsAdmin = false;
			}

			// A supplied user ID marks the context as logged on externally; without it, the logon
			// flags stay false from SetDefaults.
			if (attributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_USER))
			{
				_lUserID = AttributeUtilities.ReadLongValue(attributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_USER]);
				_bLoggedOn = true;
				_bExternallyLoggedOn = true;
			}

			_cachedAttributes = attributes;
			_strConnectionString = GenerateConnectionString();
		}

		/// <summary>
		/// Merge the incoming query attributes with the data provider attributes
		/// </summary>
		/// <param name="queryAttributes"></param>
		/// <param name="dataProviderAttributes"></param>
		/// <returns></returns>
		public IAttributes MergeAttributes(IAttributes queryAttributes, IAttributes dataProviderAttributes)
		{
			// Query attributes are copied first, and provider attributes are added only under
			// names not yet present, so the query value wins a name clash. Null inputs are
			// skipped, and a new collection is always returned.
			Sage.Query.Engine.Attributes attributes = new Sage.Query.Engine.Attributes();

			if (queryAttributes != null)
			{
				foreach (IAttribute attribute in queryAttributes)
				{
					if (!attributes.Contains(attribute.Name))
					{
						attributes.Add(attribute);
					}
				}
			}

			if (dataProviderAttributes != null)
			{
				foreach (IAttribute attribute in dataProviderAttributes)
				{
					if (!attributes.Contains(attribute.Name))
					{
						attributes.Add(attribute);
					}
				}
			}

			return attributes;
		}

		/// <summary>
		/// Leaves DatabaseID, DatabasePath, the report root path, InitialCriteria and ReportType
		/// untouched; subclasses may override it to reset more.
		/// </summary>
		protected virtual void SetDefaults()
		{
			_lUserID = -1;
			_bIsAdmin = false;
			_bLoggedOn = false;
			_bExternallyLoggedOn = false;
			_bCompanySelected = false;
			_strConnectionString = string.Empty;
			_cachedAttributes = null;
			_dsProcessDate = Convert.ToDateTime(null);
			_dsAbsenceStartDate = Convert.ToDateTime(null);
		}

		private ICriteria _criteria;
		public ICriteria InitialCriteria
		{
			get { return _criteria; }
			set { _criteria = value; }
		}

		public long UserID
		{
			set { _lUserID = value; }
			get { return _lUserID; }
		}

		public bool IsAdmin
		{
			set { _bIsAdmin = value; }
			get { return _bIsAdmin; }
		}

		public DateTime ProcessDate
		{
			set { _dsProcessDate = value; }
			get { return _dsProcessDate; }
		}

		public DateTime AbsenceStartDate
		{
			get
			{
				return _dsAbsenceStartDate;
			}
			set
			{
				_dsAbsenceStartDate = value;
			}
		}

		public abstract string ReportRootPath
		{
			get;
		}

		public bool IsLoggedOn
		{
			set { _bLoggedOn = value; }
			get { return _bLoggedOn; }
		}

		public bool IsExternallyLoggedOn
		{
			set { _bExternallyLoggedOn = value; }
			get { return _bExternallyLoggedOn; }
		}

		public string DatabaseID
		{
			set { _strDatabaseID = value; }
			get { return _strDatabaseID; }
		}

		public string DatabasePath
		{
			set { _strDatabasePath = value; }
			get { return _strDatabasePath; }
		}

		public bool IsCompanySelected
		{
			set { _bCompanySelected = value; }
			get { return _bCompanySelected; }
		}

		public string ConnectionString
		{
			get
			{
				return _strConnectionString;
			}
			set
			{
				_strConnectionString = value;
			}
		}

		public IAttributes CachedAttributes
		{
			get { return _cachedAttributes; }
		}

		public PayrollReportTypes ReportType
		{
			set { _type = value; }
			get { return _type; }
		}

		/// <summary>
		/// Called at the end of Change. If it returns an empty string, the provider's context setup
		/// throws a logon error.
		/// </summary>
		protected abstract string GenerateConnectionString();
	}
}
