/*
 * Wraps a sqlite-net connection to a per-domain SQLite file and defines the tables stored in it.
 * Create decides whether to make a new database or open an existing one, retrying an existing file
 * without a password when the encrypted connection is not valid. On success it leaves a
 * transaction open. Every typed read or write first calls Bootstrap, which creates the table or
 * adds new columns. Bootstrap failures and writes that touch no rows are recorded in the shared
 * validation log rather than thrown. Dispose commits when the log reports success and rolls back
 * otherwise, so one logged error undoes all writes made through the instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Services;
using Common.Services.Extensions;
using PensionProviders.AppServices.Interfaces;
using SDK.API.Interfaces;
using ValidationResultType = SDK.API.Interfaces.ValidationResultType;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SQLite;

namespace  PensionProviders.AppServices
{
    internal class SQLiteRepository : IDisposable
    {
        #region Overrides
        public string DataSourcePath
        {
            get { return _path; }
        }
        #endregion

        #region Readonly Methods
        private static SqliteSettings Default(SqliteSettings settings)
        {
            if (settings == null) settings = new SqliteSettings();

            return settings;
        }

        /// <summary>
        /// Uses the token's DatabasePath with default settings.
        /// </summary>
        public static SQLiteRepository Create(IToken token, IValidationCollection log)
        {
            return Create(token.DatabasePath, log);
        }

        /// <summary>
        /// An invalid connection is logged as "Invalid database", but the repository is still
        /// returned, so callers check the log before relying on it.
        /// </summary>
        public static SQLiteRepository Create(string dbPath, IValidationCollection log, SqliteSettings settings = null)
        {
            settings = Default(settings);

            SQLiteRepository r = null;

            if (!DoesDbExist(dbPath))
                r = CreateDatabase(dbPath, log, settings);
            else
                r = ConnectToExistingDatabase(dbPath, log, settings);

            if (r == null || !r.IsValidConnection())
            {
                log.Add(new ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Invalid database",
                });
            }
            else
            {
                // The constructor has already begun a transaction whenever UseTransactions is set,
                // so one is begun here only when none is open on the connection.
                if (!r._connection.IsInTransaction)
                    r.BeginTransaction();
            }

            return r;
        }

        /// <summary>
        /// A new file is encrypted only when settings.EncryptDatabase is set.
        /// </summary>
        private static SQLiteRepository CreateDatabase(string dbPath, IValidationCollection log, SqliteSettings settings)
        {
            return new SQLiteRepository(dbPath, log, settings, settings.EncryptDatabase);
        }

        /// <summary>
        /// The password is tried first; if that connection is not valid it is disposed and the file
        /// reopened without one, so both encrypted and plain files can be opened. The fallback is
        /// returned whether or not it is valid.
        /// </summary>
        private static SQLiteRepository ConnectToExistingDatabase(string dbPath, IValidationCollection log, SqliteSettings settings)
        {
            var r = new SQLiteRepository(dbPath, log, settings, true);

            if (!r.IsValidConnection())
            {
                r.Dispose();
                r = new SQLiteRepository(dbPath, log, settings, false);
            }

            return r;
        }

        private static bool DoesDbExist(string dbPath)
        {
            return System.IO.File.Exists(dbPath);
        }

        #endregion

        #region ReadWrite Methods

        /// <summary>
        /// Opens the database through Create, with or without a password, then sets the password to
        /// ScrambleKey; leaving the using block ends the transaction as Dispose decides.
        /// </summary>
        public static void Encrypt(string dbPath, IValidationCollection log, SqliteSettings settings = null)
        {
            settings = Default(settings);
            using (var db = Create(dbPath, log, settings))
            {
                db.ChangePassword(settings.ScrambleKey);
            }
        }

        /// <summary>
        /// Same as Encrypt, but removes the password by setting it to null.
        /// </summary>
        public static void Decrypt(string dbPath, IValidationCollection log, SqliteSettings settings = null)
        {
            settings = Default(settings);
            using (var db = Create(dbPath, log, settings))
            {
                db.ClearPassword();
            }
        }
        #endregion

        #region Privates

        internal SqliteSettings _settings;
        private SQLiteConnection _connection;
        private IValidationCollection _log;
        private string _path;
        /// <summary>
        /// Static and shared by every instance: each constructor raises it and Dispose lowers it.
        /// </summary>
        private static int _nested;

        /// <summary>
        /// Order matters here: settings are assigned before DBPath reads _settings.Domain, and the
        /// password is applied before the first transaction begins.
        /// </summary>
        private SQLiteRepository(string dbPath, IValidationCollection log, SqliteSettings settings, bool useEncryption)
        {
            _nested++;
            _settings = Default(settings);
            _log = log;
            _path = DBPath(dbPath);
            _connection = new SQLiteConnection(_path, false);

            if (useEncryption) ApplyPassword();

            BeginTransaction();
        }

        /// <summary>
        /// The file name in DatabasePath is dropped, and the database lives in a sibling folder
        /// named after settings.Domain, created if missing; e.g. C:\data\proj\pay.db with Domain
        /// Pen gives C:\data\Pen\PAYROLL.MDB.sqlite.
        /// </summary>
        private string DBPath(string DatabasePath)
        {
            var projectRoot = Path.GetDirectoryName(DatabasePath) + @"\";
            var relMapPath = string.Format(@"..\{0}\", _settings.Domain);
            var absMapPath = Path.GetFullPath(Path.Combine(projectRoot, relMapPath));
            if (!Directory.Exists(absMapPath))
            {
                Directory.CreateDirectory(absMapPath);
            }

            return string.Format("{0}PAYROLL.MDB.sqlite", absMapPath);
        }

        #endregion

        #region SQLite IO

        /// <summary>
        /// Wraps a name in double quotes and doubles any quote inside, so a"b becomes "a""b"; null
        /// gives the empty identifier "".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        internal int Count<T>()
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            return _connection.Table<T>().Count();
        }

        /// <summary>
        /// Loads every row of the named table and counts them in memory, returning 0 if the query
        /// yields null.
        /// </summary>
        internal int Count<T>(string tableName)
            where T : SQLiteTable, new()
        {
            var items = Read<T>(tableName);
            if (items != null)
            {
                return items.Count;
            }
            return 0;
        }

        /// <summary>
        /// Deletes all rows but keeps the table; the return value is the number of rows deleted.
        /// </summary>
        internal int Clear<T>()
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            return _connection.DeleteAll<T>();
        }

        internal int DropTable<T>()
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            return _connection.DropTable<T>();
        }

        /// <summary>
        /// IF EXISTS makes dropping a missing table a no-op.
        /// </summary>
        internal int DropTable(string tableName)
        {
            return _connection.Execute("DROP TABLE IF EXISTS " + QuoteIdentifier(tableName));
        }

        internal int RenameTable(string currentTableName, string newTableName)
        {
            return _connection.Execute(String.Format("ALTER TABLE {0} RENAME TO {1};", QuoteIdentifier(currentTableName), QuoteIdentifier(newTableName)));
        }

        internal void AddColumns<T>()
            where T : SQLiteTable, new()
        {
            // This should add a new column if there is new property or do nothing if there is not
            Bootstrap<T>();
        }

        /// <summary>
        /// Returns the first row, creating and saving a default T when the table is empty, so the
        /// call always returns an item.
        /// </summary>
        internal T ReadSingleton<T>()
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            T item = this.FirstOrDefault<T>();
            if (item == null)
            {
                item = new T();
                this.AddOrUpdate(item);
            }
            return item;
        }

        /// <summary>
        /// Carries the Guid of the first stored row onto value, so the written row shares that
        /// Guid; with an empty table value keeps its own Guid and becomes the first row.
        /// </summary>
        internal void WriteSingleton<T>(T value)
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            T v = this.FirstOrDefault<T>();
            if (v != null)
            {
                value.Guid = v.Guid;
            }
            this.AddOrUpdate(value);
        }

        internal T FirstOrDefault<T>()
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            return this.Read<T>().FirstOrDefault();
        }

        internal TableQuery<T> Read<T>()
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            return _connection.Table<T>();
        }

        internal List<T> Read<T>(string tableName)
            where T : SQLiteTable, new()
        {
            return _connection.Query<T>("SELECT * FROM " + QuoteIdentifier(tableName));
        }

        /// <summary>
        /// Only the table name is quoted; field and whereClause are inserted as given, so the
        /// caller passes them as ready SQL expressions.
        /// </summary>
        internal int CountDistinctQuery(string field, string tableName, string whereClause)
        {
            return _connection.ExecuteScalar<int>(String.Format("SELECT count(DISTINCT {0}) FROM {1} WHERE {2};",field, QuoteIdentifier(tableName), whereClause));
        }

        /// <summary>
        /// Unlike the other typed methods, this one calls CreateTable directly, so a
        /// SQLiteException propagates instead of being logged.
        /// </summary>
        internal void CreateTable<T>()
            where T : SQLiteTable, new()
        {
            _connection.CreateTable<T>();
        }

        /// <summary>
        /// InsertOrReplace returns the rows it changed; zero is logged as "Error adding data",
        /// which later makes Dispose roll back.
        /// </summary>
        internal void AddOrUpdate<T>(T item)
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            if (_connection.InsertOrReplace(item) == 0)
            {
                _log.Add(new ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Error adding data",
                });
            }
        }

        /// <summary>
        /// A null or empty list returns after the table is ensured; an InsertAll count that differs
        /// from items.Count is logged once for the whole batch.
        /// </summary>
        internal void AddMany<T>(List<T> items)
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            if (items == null || !items.Any())
                return;

            if (_connection.InsertAll(items) != items.Count())
            {
                _log.Add(new ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Error adding data",
                });
            }
        }

        internal void Delete<T>(T item)
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            if (_connection.Delete(item) == 0)
            {
                _log.Add(new ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Error deleting data",
                });
            }
        }

        /// <summary>
        /// Each item is deleted on its own, so a batch of three that misses two rows logs two
        /// errors; the table is ensured even when items is null.
        /// </summary>
        internal void DeleteMany<T>(IEnumerable<T> items)
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            if (items == null) return;

            foreach (T item in items)
            {
                if (_connection.Delete(item) == 0)
                {
                    _log.Add(new ValidationResultClientImpl
                    {
                        ResultType = ValidationResultType.Error,
                        Description = "Error deleting data",
                    });
                }
            }
        }

        internal void Update<T>(T item)
            where T : SQLiteTable, new()
        {
            Bootstrap<T>();
            if (_connection.Update(item) == 0)
            {
                _log.Add(new ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Error updating data",
                });
            }
        }

        private void Bootstrap<T>()
        {
            Bootstrap(typeof(T));
        }

        /// <summary>
        /// CreateTable with no flags creates the table if it does not exist and adds columns for
        /// new properties. A SQLiteException is logged as "Database error" and its result code
        /// returned, which the generic overload discards.
        /// </summary>
        private SQLite3.Result Bootstrap(Type t)
        {
            try
            {
                _connection.CreateTable(t, CreateFlags.None);
            }
            catch (SQLiteException ex)
            {
                _log.Add(new ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Database error",
                });
                return ex.Result;
            }

            return SQLite3.Result.OK;
        }

        #endregion

        #region IDisposable

        private bool IsValidConnection()
        {
            return _connection.IsValidConnection();
        }

        /// <summary>
        /// Ensures the table for an object's runtime type; null does nothing.
        /// </summary>
        private void Bootstrap(Object o)
        {
            if (o != null)
                Bootstrap(o.GetType());
        }

        /// <summary>
        /// Runs only when a connection exists; the transaction ends before Close, so pending writes
        /// are committed or rolled back first.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
            {
                CommitTransaction();
                _connection.Close();
                _nested--;
            }
        }

        private void BeginTransaction()
        {
            if (_settings.UseTransactions)
                _connection.BeginTransaction();
        }

        /// <summary>
        /// Does nothing without UseTransactions, in which case each statement has already taken
        /// effect on its own. Otherwise _log.Success() decides: true commits and false rolls back
        /// every write since the transaction began.
        /// </summary>
        private void CommitTransaction()
        {
            if (_settings.UseTransactions)
            {
                if (_log.Success())
                    _connection.Commit();
                else
                    _connection.Rollback();
            }
        }

        private void ApplyPassword()
        {
            _connection.UsePassword(_settings.ScrambleKey);
        }

        private void ClearPassword()
        {
            _connection.ChangePassword(null);
        }

        private void ChangePassword(string password)
        {
            _connection.ChangePassword(password);
        }
        #endregion
    }

    /// <summary>
    /// Stores one name/value pair per row, tagged with its provider.
    /// </summary>
    internal class AdditionalData : JsonTable
    {
        public string PropertyName { get; set; }
        public string Value { get; set; }
		
        [SQLite.Indexed("ProviderIndex", 1)]
        public string Provider { get; set; }
    }

    internal class ExportEmployee : JsonTable
    {
        /// <summary>
        /// The ExportSubmission Id inside SQLite which this data is related to
        /// </summary>
        [SQLite.Indexed("ExportSubmissionIdIndex", 1)]
        public Guid ExportSubmissionId { get; set; }

        /// <summary>
        /// The ID from LogManager.Exports, linking all data together
        /// </summary>
        [SQLite.Indexed("LogManagerExportIdIndex", 1)]
        public int LogManagerExportId { get; set; }

        /// <summary>
        /// The reference used by the pension provider to identify the employee
        /// </summary>
        public int Reference { get; set; }

        public string FullName { get; set; }

        public string FileName { get; set; }

        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        public string ProvidersReference { get; set; }
        
        /// <summary>
        /// PayrollIdAndPayPeriodIndex is a composite index with PayrollId first and PayPeriodStart
        /// second, so lookups by PayrollId alone can also use it.
        /// </summary>
        [SQLite.Indexed("PayrollIdAndPayPeriodIndex", 1)]
        public string PayrollId { get; set; }
        
        [SQLite.Indexed("PayrollIdAndPayPeriodIndex", 2)]
        public DateTime PayPeriodStart { get; set; }

        public string EventType { get; set; }

        public long? EnrolmentType { get; set; }

        public decimal EmployerContribution { get; set; }

        public decimal MemberContribution { get; set; }

        public DateTime ActiveMembershipAchieved { get; set;}

        public bool? LogEntry { get; set; }

        public int? LogPriority { get; set; }

        [SQLite.Indexed("StateIndex", 1)]
        public ImportExportStateType State { get; set; }

        /// <summary>
        /// One holder backs AdditionalDataObj, AdditionalData and AdditionalDataType; only the two
        /// strings become columns, because the object form is ignored by SQLite.
        /// </summary>
        private readonly SerialisableInstance _additionalDataInstance = new SerialisableInstance();

        /// <summary>
        /// Rebuilt from TypedInstance&lt;ExportSummary&gt;() on every read; keys starting with an
        /// underscore are skipped, and a null result gives an empty dictionary.
        /// </summary>
        [SQLite.Ignore]
        public Dictionary<string, object> AllPublicProperties
        {
            get
            {
                var ret = new Dictionary<string, object>();

                var asDict = this.TypedInstance<ExportSummary>();

                if (asDict == null) return ret;

                foreach (var kvp in asDict.Where(p => !p.Key.StartsWith("_")))
                {
                    ret.Add(kvp.Key, kvp.Value);
                }

                return ret;
            }
        }

        [SQLite.Ignore]
        public object AdditionalDataObj
        {
            get { return _additionalDataInstance.Instance; }
            set { _additionalDataInstance.Instance = value; }
        }

        public string AdditionalData
        {
            get { return _additionalDataInstance.Data; }
            set { _additionalDataInstance.Data = value; }
        }

        public string AdditionalDataType
        {
            get { return _additionalDataInstance.DataType; }
            set { _additionalDataInstance.DataType = value; }
        }
    }

    /// <summary>
    /// Inherits Operation, DateDownloaded and the indexed Provider column from DownloadedData.
    /// </summary>
    internal class ExportSubmission : DownloadedData
    {
        [SQLite.Indexed("LogManagerGroupIdIndex", 1)]
        public int LogManagerGroupId { get; set; }
        [SQLite.Indexed("CreationDateIndex", 1)]
        public DateTime CreationDate { get; set; }
        public ImportExportRequestType Type { get; set; }
    }

    internal class ExportEvent : JsonTable
    {
        /// <summary>
        /// Created and LastUpdated start with the same local time, taken once.
        /// </summary>
        public ExportEvent()
        {
            var nowDate = DateTime.Now;
            Created = nowDate;
            LastUpdated = nowDate;
        }

        private readonly SerialisableInstance _validationInstance = new SerialisableInstance();

        /// <summary>
        /// An alias for the inherited Guid rather than a column of its own.
        /// </summary>
        [SQLite.Ignore]
        public Guid RequestID
        {
            get
            {
                return Guid;
            }
            set
            {
                Guid = value;
            }
        }

        /// <summary>
        /// The type of event that was called
        /// </summary>
        [SQLite.Indexed("EventTypeIndex", 1)]
        public Providers.Json.RequestType EventType{ get; set; }

        [SQLite.Indexed("ProviderIndex", 1)]
        public string Provider { get; set; }

        public string Folder { get; set; }

        [SQLite.Indexed("StatusIndex", 1)]
        public HttpStatus Status { get; set; }

        public string StatusUrl { get; set; }

        public DateTime Created { get; set; }

        public DateTime LastUpdated { get; set; }
        
        /// <summary>
        /// Validation, ValidationData and ValidationType share _validationInstance in the same way
        /// as ExportEmployee's additional data.
        /// </summary>
        [SQLite.Ignore]
        public object Validation
        {
            get { return _validationInstance.Instance; }
            set { _validationInstance.Instance = value; }
        }

        public string ValidationData
        {
            get { return _validationInstance.Data; }
            set { _validationInstance.Data = value; }
        }

        public string ValidationType
        {
            get { return _validationInstance.DataType; }
            set { _validationInstance.DataType = value; }
        }
    }

    internal class DownloadedData : JsonTable
    {
        public RequestOperation Operation { get; set; }

        public DateTime DateDownloaded { get; set; }

        [SQLite.Indexed("ProviderIndex", 1)]
        public string Provider { get; set; }
    }
}
