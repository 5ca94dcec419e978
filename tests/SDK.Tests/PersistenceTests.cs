/*
 * Runs the persistence layer against a real database file. TestInitialize makes a fresh temp
 * folder, an empty workgroup file and a database created through ModelContext, seeded with
 * employee 1. OpenCompany then initialises a RepositoryManager on that file, and the UserToken's
 * access flags decide what the repositories return. Tests that need more rows add them through a
 * second ModelContext before calling OpenCompany, and some query _manager.Session.Session directly
 * instead of going through a repository. The rest test mapping types, cache identifiers and the
 * object pool on their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using SDK.Persistence;
using SDK.Persistence.nHibernate;

namespace SDK.Tests
{
    /// <summary>
    /// The signed-in user's rights, as the SDK's authentication puts them on the token.
    /// </summary>
    internal class UserToken : IToken
    {
        /// <summary>
        /// Identity members return fixed values; tests vary only the access flags and set the paths
        /// through OpenCompany.
        /// </summary>
        public string UID => "1";
        public int UserId { get; set; }
        public string UserName => "MANAGER";
        public string UserUUID { get; set; }
        public string WindowsUserName => Environment.UserName;
        public ICompany Company => null;
        public string InstallationPath { get; set; }
        public string DatabasePath { get; set; }
        public int? AccessLevel { get; set; }
        public bool AccessLowerLevels { get; set; }
        public bool AccessWeekly { get; set; }
        public bool AccessFortnightly { get; set; }
        public bool AccessFourWeekly { get; set; }
        public bool AccessMonthly { get; set; }
        public bool AccessAnnually { get; set; }
        /// <summary>
        /// The setter is private, so SuspendChecking and EnableChecking are the only way to change
        /// the flag.
        /// </summary>
        public bool Suspended { get; private set; }
        public void SuspendChecking() => Suspended = true;
        public void EnableChecking() => Suspended = false;
    }

    /// <summary>
    /// Counts the events that reach the audit; the audited fields are the payroll's own.
    /// </summary>
    internal class CountingAudit : IAudit
    {
        /// <summary>
        /// A real Audit with a null context, used only to answer GetAuditFields, so callers still
        /// get the real audited fields while store calls are just counted.
        /// </summary>
        private readonly Audit _audit = new Audit(null);
        public int Events { get; private set; }
        /// <summary>
        /// Every store method adds one to Events whatever it is given, so a count of 0 shows that
        /// no store call was reached.
        /// </summary>
        public void StoreCreateEventDetails<T>(T newEntity, IEnumerable<AuditProperty> fields, IToken token, DateTime? processDate) => Events++;
        public void StoreDeleteEventDetails<T>(T newEntity, IEnumerable<AuditProperty> fields, IToken token, DateTime? processDate) => Events++;
        public void StoreUpdateEventDetails<T>(T oldEntity, T newEntity, IEnumerable<AuditProperty> fields, IToken token, DateTime? processDate) => Events++;
        public void StoreCustomEventDetails(IAuditDetails details, IToken token) => Events++;
        /// <summary>
        /// Logging, viewing and deleting the log do nothing here, and ViewLog always reports false.
        /// </summary>
        public void LogEvent() { }
        public bool ViewLog(IToken token) => false;
        public void DeleteLog() { }
        public List<AuditProperty> GetAuditFields(Type entityType, Type identifierType) => _audit.GetAuditFields(entityType, identifierType);
        /// <summary>
        /// Assigned values are discarded.
        /// </summary>
        public Dictionary<string, IAuditUIDDetails> AuditUIDDetails { set { } }
    }

    [TestClass]
    public class PersistenceTests
    {
        /// <summary>
        /// The folder and database path are set in CreateCompanyDatabase, and the cache and manager
        /// in OpenCompany; cleanup uses null-conditional calls because a test may never open the
        /// company.
        /// </summary>
        private string _installFolder;
        private string _databaseFile;
        private DisposableDictionary _sessionCache;
        private RepositoryManager _manager;

        [TestInitialize]
        public void CreateCompanyDatabase()
        {
            // A random name gives each test its own folder, so tests do not share a database file.
            _installFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_installFolder);
            _databaseFile = Path.Combine(_installFolder, "Payroll.mdb");
            // The workgroup file the payroll installs beside its writable files.
            File.WriteAllText(Path.Combine(_installFolder, "secure.mdw"), string.Empty);

            // The seeding context is disposed before the SDK opens the file, so its saved rows are
            // on disk and its connection is closed first.
            using (var context = new ModelContext(_databaseFile, Path.Combine(_installFolder, "secure.mdw")))
            {
                context.Database.EnsureCreated();
                // The seeded employee is Monthly with sensitivity 0. The access tests depend on
                // this: AccessMonthly sees her and AccessWeekly alone does not. The "B" format
                // writes the GUID in braces.
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 1,
                    Uuid = Guid.NewGuid().ToString("B"),
                    PaymentPeriod = "Monthly",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 1, Forename = "Ann", Surname = "Smith" }
                });
                context.SaveChanges();
            }
        }

        [TestCleanup]
        public void DeleteCompanyDatabase()
        {
            // The manager and session cache are disposed before the folder is deleted, so nothing
            // still refers to the database when it goes.
            _manager?.Dispose();
            _sessionCache?.Dispose();
            Directory.Delete(_installFolder, true);
        }

        /// <summary>
        /// Builds a CommonContext and a RepositoryManager over it, initialises the manager on the
        /// test database and attaches the token with its paths filled in. The returned context is
        /// what the repository tests query. Passing an audit replaces the default Audit bound to
        /// the context. Each call overwrites _manager and _sessionCache, so a test calls it once.
        /// </summary>
        private CommonContext OpenCompany(UserToken token, IAudit audit = null)
        {
            var context = new CommonContext();
            _sessionCache = new DisposableDictionary();
            _manager = new RepositoryManager(context, _sessionCache, audit ?? new Audit(context), new MappingProvider(), new NullProfiler());
            _manager.Initialise(_databaseFile, _installFolder, new NHibernateMappingContainerAssembly());
            token.DatabasePath = _databaseFile;
            token.InstallationPath = _installFolder;
            context.Token = token;
            return context;
        }

        [TestMethod]
        public void AnEmployeeWrittenToTheCompanyDatabaseIsReadBackThroughTheEmployeeRepository()
        {
            var context = OpenCompany(new UserToken { AccessMonthly = true, AccessLevel = 0 });

            // FindByKey reads the employee through the EmployeeNames projection, which carries the
            // personal row's names.
            var names = context.Employees.FindByKey<EmployeeNames>(new EmployeeIdentifier { Reference = 1 });

            Assert.AreEqual("Ann", names.Forename);
            Assert.AreEqual("Smith", names.Surname);
        }

        [TestMethod]
        public void TheEmployeeRepositoryHidesEmployeesOfAPayPeriodTheUserMayNotSee()
        {
            // The token can see only weekly employees and the only employee is Monthly.
            var context = OpenCompany(new UserToken { AccessWeekly = true, AccessLevel = 0 });

            // Both the existence check and the full read come back empty, so the pay-period filter
            // applies to single lookups and to lists alike.
            Assert.IsFalse(context.Employees.Exists(new EmployeeIdentifier { Reference = 1 }));
            Assert.AreEqual(0, context.Employees.Read<EmployeeNames>().Count);
        }

        [TestMethod]
        public void AYearToDatePaymentTotalReadFromTheCompanyDatabaseKeepsItsEmployeeAndPaymentType()
        {
            // The row is added before OpenCompany, so the session opened there reads it.
            using (var database = new ModelContext(_databaseFile, Path.Combine(_installFolder, "secure.mdw")))
            {
                database.SgtblEmployeePaymentYtds.Add(new SgtblEmployeePaymentYtds
                {
                    Reference = 1, Instance = 2, PaymentReference = 3, EndOfTaxYear = new DateTime(2021, 4, 5), ValueTd = 100
                });
                database.SaveChanges();
            }
            OpenCompany(new UserToken { AccessMonthly = true, AccessLevel = 0 });

            // Querying the NHibernate session directly tests the entity mapping without repository
            // filtering.
            var total = _manager.Session.Session.Query<EmployeePaymentYTDEntity>().Single();

            // UID holds the composite key. The PaymentReference column (3) comes back as
            // PaymentType, and Reference (1) and Instance (2) map across unchanged.
            var key = (EmployeePaymentYTDIdentifier)total.UID;
            Assert.AreEqual(1, key.Reference);
            Assert.AreEqual(2, key.Instance);
            Assert.AreEqual(3, key.PaymentType);
        }

        [TestMethod]
        public void StatutoryPaymentTypesReadBackAsTheyAreStored()
        {
            var mapping = new CustomTypeMappingImplementation();

            // Each type is mapped to its stored form and back, and must come out as the same type.
            foreach (var type in new[] { StatutoryPaymentType.SMP, StatutoryPaymentType.SAP, StatutoryPaymentType.SPP })
                Assert.AreEqual(type, mapping.MapPaymentType(mapping.MapPaymentType(type)));
        }

        [TestMethod]
        public void NothingIsAuditedForAnEntityWhoseAuditAreaIsNotEnabled()
        {
            using (var database = new ModelContext(_databaseFile, Path.Combine(_installFolder, "secure.mdw")))
            {
                // Auditing is on, but the pension appraisal area is not.
                database.SgtblAuditLogSettings.Add(new SgtblAuditLogSettings { EventType = (short)AuditAreas.None, Enabled = 1 });
                database.SaveChanges();
            }
            // The counting audit replaces the default one, so the test can see whether any store
            // call got through.
            var audit = new CountingAudit();
            OpenCompany(new UserToken { AccessMonthly = true, AccessLevel = 0 }, audit);

            _manager.Audit.StoreEvent(_manager.Token, CRUD.Create, new EmployeeAppraisalEntity(), null);

            // Zero events means StoreEvent returned before reaching any store method.
            Assert.AreEqual(0, audit.Events);
        }

        [TestMethod]
        public void AYearToDatePaymentTotalIsFoundUnderItsOwnPaymentOnly()
        {
            using (var database = new ModelContext(_databaseFile, Path.Combine(_installFolder, "secure.mdw")))
            {
                // The two totals differ only by PaymentReference, 3 and 4; the query for payment
                // type 4 must return only the 200 row.
                database.SgtblEmployeePaymentYtds.Add(new SgtblEmployeePaymentYtds { Reference = 1, Instance = 1, PaymentReference = 3, EndOfTaxYear = new DateTime(2021, 4, 5), ValueTd = 100 });
                database.SgtblEmployeePaymentYtds.Add(new SgtblEmployeePaymentYtds { Reference = 1, Instance = 1, PaymentReference = 4, EndOfTaxYear = new DateTime(2021, 4, 5), ValueTd = 200 });
                database.SaveChanges();
            }
            OpenCompany(new UserToken { AccessMonthly = true, AccessLevel = 0 });

            var payment = new EmployeePaymentIdentifier { Reference = 1, Instance = 1, PaymentType = 4 };
            // The payment identifier becomes a parent-key expression over YTD entities, which the
            // NHibernate LINQ provider applies inside the query.
            var totals = _manager.Session.Session.Query<EmployeePaymentYTDEntity>()
                .Where(new ChildOfSpecification<EmployeePaymentEntity, EmployeePaymentYTDEntity>(payment).ToExpression()).ToList();

            Assert.AreEqual(200d, totals.Single().ValueTD);
        }

        [TestMethod]
        public void DirectorRebatesOfAPayRunReadBackOnTheirOwnSide()
        {
            using (var database = new ModelContext(_databaseFile, Path.Combine(_installFolder, "secure.mdw")))
            {
                // The status row and the pay-values row share HistoryRef "1" and Reference 1, the
                // values that tie the history to its pay values.
                database.SgtblUpdateStatus.Add(new SgtblUpdateStatus { Reference = 1, HistoryRef = "1", PeriodStart = new DateTime(2021, 4, 6), PeriodEnd = new DateTime(2021, 5, 5), ProcessDate = new DateTime(2021, 5, 5) });
                // The distinct values 10 and 20 would show it if the employee and employer rebate
                // columns were swapped.
                database.SgtblPayValuesHistory.Add(new SgtblPayValuesHistory { HistoryRef = "1", Reference = 1, DirEerebateCur = 10, DirErrebateCur = 20 });
                database.SaveChanges();
            }
            OpenCompany(new UserToken { AccessMonthly = true, AccessLevel = 0 });

            var history = _manager.Session.Session.Query<UpdateHistoryEntity>().Single();

            Assert.AreEqual(10d, history.DirectorEmployeeRebateCurrent);
            Assert.AreEqual(20d, history.DirectorEmployerRebateCurrent);
        }

        [TestMethod]
        public void AColumnReadThroughAMapperWhoseColumnSideIsAnEnumKeepsItsValue()
        {
            // A one-row DataTable reader gives NullSafeGet a real row; Read must move onto it
            // before a column can be read.
            var table = new DataTable();
            table.Columns.Add("HalfDay", typeof(short));
            table.Rows.Add((short)2);
            var reader = table.CreateDataReader();
            reader.Read();

            // AreEqual compares boxed values with Equals, so the mapper must return the short 2
            // itself and not an enum value.
            Assert.AreEqual((short)2, new sgtbl_AbsenceHistory_SystemInt16AsAbsenceHalfDayType().NullSafeGet(reader, new[] { "HalfDay" }, null));
        }

        [TestMethod]
        public void AColumnValueThatCannotBeReadFailsTheReadInsteadOfGivingTheDefault()
        {
            var table = new DataTable();
            table.Columns.Add("BasedOn", typeof(string));
            table.Rows.Add("x");
            var reader = table.CreateDataReader();
            reader.Read();

            // "x" cannot be parsed, and the mapper is expected to let the FormatException through
            // rather than return a default.
            Assert.ThrowsException<FormatException>(() => new nMapperContributionBasedOn().NullSafeGet(reader, new[] { "BasedOn" }, null));
        }

        [TestMethod]
        public void APayrollTaskKeepsTheTimeOfItsReminderAndCompletion()
        {
            OpenCompany(new UserToken { AccessMonthly = true, AccessLevel = 0 });
            var session = _manager.Session.Session;
            // Non-zero minutes and a completion two hours later mean both assertions fail if only
            // the date part is kept.
            var reminder = new DateTime(2021, 5, 3, 9, 15, 0);

            session.Insert(new PayrollTaskEntity { UID = new PayrollTaskIdentifier { Reference = 1 }, Description = "Run payroll", ReminderDateTime = reminder, CompleteDateTime = reminder.AddHours(2) });
            var task = session.Query<PayrollTaskEntity>().Single();

            Assert.AreEqual(reminder, task.ReminderDateTime);
            Assert.AreEqual(reminder.AddHours(2), task.CompleteDateTime);
        }

        [TestMethod]
        public void FindsByTwoDifferentJobHistoryKeysAreNotAnsweredFromOneCacheEntry()
        {
            // The two identifiers differ in both instance and reference; each is wrapped in an
            // IDSpecification for the same entity and projection.
            var first = new CacheIdentifier<ViewJobHistoryEntity, ViewJobHistoryProjection>(
                new IDSpecification<ViewJobHistoryEntity>(new ViewJobHistoryIdentifier { Instance = 1, Reference = 24 }));
            var second = new CacheIdentifier<ViewJobHistoryEntity, ViewJobHistoryProjection>(
                new IDSpecification<ViewJobHistoryEntity>(new ViewJobHistoryIdentifier { Instance = 2, Reference = 1 }));

            // The keys must not be equivalent, or a cached result for one key would be returned
            // for the other.
            Assert.IsFalse(first.Equivalent(second));
        }

        [TestMethod]
        public void AnItemTakenBeforeThePoolIsClearedIsReturnedWithoutBlocking()
        {
            // The pool is built with a factory for new objects and a last argument of 1.
            var pool = new ObjectPool<object>(() => new object(), null, null, 1);
            var item = pool.Take();
            pool.Clear();

            // Task.Run with Wait(5000) turns a Return that hangs into a false result after five
            // seconds instead of stalling the test run.
            Assert.IsTrue(Task.Run(() => pool.Return(item)).Wait(5000));
        }
    }
}
