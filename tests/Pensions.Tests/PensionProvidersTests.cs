/*
 * Runs the pension providers element end to end against a local DataServices HTTP service and a
 * new company database for each test. Once per assembly, the setup picks a free loopback port,
 * points Payroll.json at it from a temporary desktop folder, registers the scheme's provider with
 * the service and starts it. Each test builds a company with three employees, two schemes and
 * their pay periods, logs in through the SDK Api and drives the providers service: connect to the
 * drive, then preview, import or query the native host. The tests also read the service's recorded
 * requests and uploaded files back to check what left the payroll. The settings must exist before
 * the first session, and the company folder is deleted after every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using PensionProviders.AppServices.Interfaces;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.Launcher;

namespace Pensions.Tests
{
    /// <summary>
    /// The pension providers element loaded by an SDK session over a company database made from
    /// QuaviTia.Payroll.Persistence.Models' model, exchanging a company's data with the Data
    /// Services stand-in on this machine, where the feature's settings (Payroll.json on the
    /// desktop) point it.
    /// </summary>
    [TestClass]
    public class PensionProvidersTests
    {
        /// <summary>
        /// The provider key on scheme 1 and the one registered with the service, so the two agree;
        /// scheme 2 uses a different key and is left out of the provider's data.
        /// </summary>
        private const string Provider = "nest";

        /// <summary>
        /// Temporary folder used as the desktop for every test in the assembly, removed at assembly
        /// cleanup.
        /// </summary>
        private static string _desktop;
        /// <summary>
        /// Shared by all tests; its Requests list and stored files let the tests see what the
        /// element sent.
        /// </summary>
        private static DataServices.DataServices _dataServices;

        /// <summary>
        /// Fresh for each test: the temporary root, the company folder under it and the database
        /// path in that folder.
        /// </summary>
        private string _root;
        private string _folder;
        private string _databaseFile;

        /// <summary>
        /// The service reads its settings once a process, when the element is first loaded, so the
        /// settings are written before any session of this assembly starts.
        /// </summary>
        [AssemblyInitialize]
        public static void PointTheServiceAtTheStandIn(TestContext context)
        {
            // Binding port 0 makes the operating system pick a free port, which is read back and
            // released so the service can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var serviceUrl = string.Format("http://127.0.0.1:{0}/api/dataservices/", ((IPEndPoint)listener.LocalEndpoint).Port);
            listener.Stop();

            // Payroll.json is read from the desktop; Mono takes the desktop from XDG_DESKTOP_DIR.
            _desktop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The variable is set in this process before any session starts, so the element finds
            // Payroll.json in this folder.
            Directory.CreateDirectory(_desktop);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _desktop);
            // ServiceUrl is the same URL the DataServices instance listens on, so every call the
            // element makes reaches it.
            File.WriteAllText(Path.Combine(_desktop, "Payroll.json"), new JObject
            {
                ["PensionProviders"] = new JObject
                {
                    ["Environment"] = "DEV",
                    ["ServiceUrl"] = serviceUrl,
                    ["ClientId"] = "payroll",
                    ["Scope"] = "openid",
                    ["Audience"] = "pded/api",
                    ["ConfigTimeout"] = 10,
                    ["MaxWaitTime"] = 100,
                    ["NumberOfRetries"] = 1
                }
            }.ToString());

            // The provider is registered before Start so it is known from the first request.
            _dataServices = new DataServices.DataServices(serviceUrl);
            _dataServices.AddProvider(Provider, "NEST");
            _dataServices.Start();
        }

        /// <summary>
        /// Runs once after all tests: the service is disposed before its settings folder is
        /// deleted.
        /// </summary>
        [AssemblyCleanup]
        public static void StopTheStandIn()
        {
            // Stops the listener so the port is released.
            _dataServices.Dispose();
            Directory.Delete(_desktop, true);
        }

        /// <summary>
        /// Runs before each test, so every test starts from the same company and no test sees
        /// another's changes.
        /// </summary>
        [TestInitialize]
        public void CreateCompany()
        {
            // The service keeps its own store in a PensionData folder beside the company's folder.
            _root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The database sits in a Company subfolder of a random root, which leaves the root
            // free for the service's own folder next to it.
            _folder = Path.Combine(_root, "Company");
            Directory.CreateDirectory(_folder);
            // The ModelContext below is given this workgroup path, so the empty file is written
            // first.
            _databaseFile = Path.Combine(_folder, "PAYROLL.MDB");
            // The workgroup file the payroll installs beside its writable files.
            File.WriteAllText(Path.Combine(_folder, "secure.mdw"), string.Empty);

            // The context is disposed before any session opens the file.
            using (var context = new ModelContext(_databaseFile, Path.Combine(_folder, "secure.mdw")))
            {
                // Builds the schema from the model on the new, empty database file.
                context.Database.EnsureCreated();
                // These credentials are the ones Login sends, so the session opens as this user.
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 1, UserName = "MANAGER", Password = "letmein", SecurityClearance = 0, AccessMonthly = 1, Uuid = Guid.NewGuid().ToString("B") });
                // Month 6 of the 2024/25 tax year.
                context.SgtblCompanyAddress.Add(new SgtblCompanyAddress
                {
                    Id = 1,
                    Name = "Test Company",
                    SgtblCompanyDetails = new SgtblCompanyDetails { Id = 1, ProcessDate = new DateTime(2024, 9, 30), StartTaxYear = new DateTime(2024, 4, 6), EndTaxYear = new DateTime(2025, 4, 5), CurrTaxMonth = 6 }
                });
                // The default auto-enrolment scheme is scheme 1, the one with the registered
                // provider.
                context.SgtblAutoEnrolmentSettings.Add(new SgtblAutoEnrolmentSettings { Id = 1, TprstagingDate = new DateTime(2017, 4, 1), StagingDate = new DateTime(2017, 4, 1), DefaultPensionScheme = 1 });
                // The provider reference here is the value the preview test expects in the upload
                // and the host test puts in the listing.
                context.SgtblPensionScheme.Add(new SgtblPensionScheme { PensionReference = 1, PensionDescription = "Workplace pension", QualifyingScheme = true, Provider = Provider, ProvidersRef = "NEST-123" });
                context.SgtblPensionScheme.Add(new SgtblPensionScheme { PensionReference = 2, PensionDescription = "Other pension", QualifyingScheme = true, Provider = "smart", ProvidersRef = "SMART-9" });

                // The first two employees join scheme 1 and the third joins scheme 2, so only the
                // first two belong to the provider.
                AddEmployee(context, 1, "Ann", "Smith", 1);
                AddEmployee(context, 2, "Bob", "Jones", 1);
                AddEmployee(context, 3, "Cat", "Brown", 2);
                // September's pay period for everyone, and Ann's March period of the last tax year.
                AddPeriod(context, 1, new DateTime(2024, 9, 1), new DateTime(2024, 9, 30), 2500, 125, 75);
                // Each September period is in the current tax year; the March period added next is
                // in the previous one and is expected to be left out.
                AddPeriod(context, 2, new DateTime(2024, 9, 1), new DateTime(2024, 9, 30), 1800, 90, 54);
                AddPeriod(context, 3, new DateTime(2024, 9, 1), new DateTime(2024, 9, 30), 3000, 150, 90);
                AddPeriod(context, 1, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), 2400, 120, 72);
                // One SaveChanges writes the whole company at once.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Adds an employee's details, personal record and primary membership of the given scheme;
        /// the NI number is built from the reference, so reference 1 gives AB123451C, the number
        /// the host test's listing uses.
        /// </summary>
        private static void AddEmployee(ModelContext context, int reference, string forename, string surname, short scheme)
        {
            context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
            {
                Reference = reference,
                Uuid = Guid.NewGuid().ToString("B"),
                PaymentPeriod = "Monthly",
                TaxCode = "1257L",
                Nicat = "A",
                Sensitivity = 0,
                SgtblEmployeePersonal = new SgtblEmployeePersonal
                {
                    Reference = reference, Forename = forename, Surname = surname, Gender = "F", Ninumber = "AB12345" + reference + "C",
                    DateOfBirth = new DateTime(1980, 1, 1), WorkStartDate = new DateTime(2015, 1, 1), PayStatus = 0, Country = "England"
                }
            });
            // The join date is the same for every employee, so membership alone decides who the
            // provider sees.
            context.SgtblEmployeePensions.Add(new SgtblEmployeePensions { EmployeeRef = reference, SchemeRef = scheme, JoinedScheme = new DateTime(2017, 4, 1), PrimaryScheme = true });
        }

        /// <summary>
        /// One processed pay period: its update and the pay values with the pension contributions.
        /// </summary>
        private static void AddPeriod(ModelContext context, int reference, DateTime start, DateTime end, double qualifyingEarnings, double employee, double employer)
        {
            // The key joins the reference with the start and end dates as ddMMyyyy, separated by
            // slashes, so each period of an employee gets its own key, which ties the update row
            // to its pay values row.
            var historyRef = string.Format("{0}/{1:ddMMyyyy}/{2:ddMMyyyy}", reference, start, end);
            context.SgtblUpdateStatus.Add(new SgtblUpdateStatus
            {
                Reference = reference, HistoryRef = historyRef, PeriodStart = start, PeriodEnd = end, ProcessDate = end,
                PaymentPeriod = "Monthly", EmployeePensCur = employee, EmployerPensCur = employer
            });
            // Pensionable pay is set equal to qualifying earnings, so the upload's earnings can be
            // checked against the value passed in.
            context.SgtblPayValuesHistory.Add(new SgtblPayValuesHistory { HistoryRef = historyRef, Reference = reference, ProcessDate = end, QualifyingEarnings = qualifyingEarnings, Pensionable = qualifyingEarnings });
        }

        /// <summary>
        /// Removes the root after each test, including the service's folder beside the company.
        /// </summary>
        [TestCleanup]
        public void DeleteCompany()
        {
            Directory.Delete(_root, true);
        }

        /// <summary>
        /// The data folder is given a trailing separator, and the workgroup path points at the
        /// folder holding secure.mdw; callers dispose the Api with using.
        /// </summary>
        private Api Login()
        {
            var company = new ClientCompany { DataFolder = _folder + Path.DirectorySeparatorChar, Path = _databaseFile, Name = "Test Company" };
            return Api.GetOrCreateApi(new ClientLogin { Company = company, UserName = "MANAGER", Password = "letmein", PayrollMdwPath = _folder });
        }

        /// <summary>
        /// Joins each validation entry's id, description and debug text into the assert message, so
        /// a failure shows why the service refused.
        /// </summary>
        private static string Messages(IResult result) => string.Join(Environment.NewLine, result.Validation.Select(v => v.Id + " " + v.Description + " " + v.DebugInformation));

        [TestMethod]
        public void APreviewSendsTheProvidersMembersWithTheirPayPeriodsOfTheTaxYearToTheDriveOnce()
        {
            using (var api = Login())
            {
                // Connect supplies the access token, dataset id and drive folder that every later
                // call is given.
                var service = api.Get<IAppServiceProviders>();

                var connection = service.DriveOperations.Connect(CommandOperation.Execute);
                Assert.IsTrue(connection.Validation.Succeeded, Messages(connection));

                var dto = new PreviewDTO
                {
                    AccessToken = connection.Data.AccessToken,
                    DataSetId = connection.Data.DatasetID,
                    DriveFolder = connection.Data.DriveFolder,
                    Provider = Provider,
                    RequestType = ImportExportRequestType.Csv
                };
                // Counted before the first preview, so the last assert can prove the second
                // preview sent nothing.
                var requestsBefore = _dataServices.Requests.Count;
                var preview = service.ExportOperations.Preview(CommandOperation.Execute, dto);

                // The stand-in does not run the providers' side, so the preview stays in progress.
                Assert.IsTrue(preview.Validation.Succeeded, Messages(preview));
                // The preview reports success together with ExportInProgress, because no response
                // arrives for the export.
                Assert.IsTrue(preview.Validation.Any(v => v.Id == (int)ErrorCode.ExportInProgress), Messages(preview));

                // Single fails if the dataset got no request or more than one.
                var request = _dataServices.Requests.Single(r => (string)r["dataset"] == connection.Data.DatasetID);
                Assert.AreEqual(connection.Data.DatasetID, (string)request["dataset"]);
                Assert.AreEqual("export", (string)request["kind"]);
                Assert.AreEqual(connection.Data.DriveFolder, (string)request["body"]["folderName"]);

                // The upload is stored under the provider key plus _payroll.json, here
                // nest_payroll.json, in the connection's dataset and folder.
                var upload = JObject.Parse(_dataServices.File(connection.Data.DatasetID, connection.Data.DriveFolder, Provider + "_payroll.json"));
                // Only the provider's own scheme is sent, with its provider reference.
                Assert.AreEqual("NEST-123", (string)upload["pensionSchemes"].Single()["ProvidersReference"]);

                // Cat is in another provider's scheme; Ann's March period is in the last tax year.
                var rows = upload["employees"].SelectMany(e => e["UpdateHistories"].Select(h => string.Join("|",
                    (string)e["Forename"], ((DateTime)h["PeriodStart"]).ToString("yyyy-MM-dd"), (double)h["QualifyingEarnings"], (double)h["EmployeePensionCurrent"], (double)h["EmployerPensionCurrent"])));
                // Two rows remain: the third employee's scheme has another provider, and the March
                // period falls before the tax year's start. Each double prints without decimals,
                // so 2500 gives 2500.
                CollectionAssert.AreEqual(new[] { "Ann|2024-09-01|2500|125|75", "Bob|2024-09-01|1800|90|54" }, rows.ToArray());

                // A preview the service is still working on is not sent again.
                var again = service.ExportOperations.Preview(CommandOperation.Execute, dto);
                // A second preview while the first is in progress is answered with
                // ExportInProgress again.
                Assert.IsTrue(again.Validation.Any(v => v.Id == (int)ErrorCode.ExportInProgress), Messages(again));
                // Over both previews the request count rose by exactly one.
                Assert.AreEqual(requestsBefore + 1, _dataServices.Requests.Count);
            }
        }

        /// <summary>
        /// Two providers the company has no scheme with: the host's import check asks only the
        /// providers of the company's schemes, so it never sees their listings.
        /// </summary>
        [TestMethod]
        public void AnImportBringsTheEmployeeListingsOfEveryProvider()
        {
            // Neither key matches a scheme in the company, so these listings are only reached if
            // the import asks every provider the service lists.
            _dataServices.AddProvider("aviva", "Aviva");
            _dataServices.AddProvider("peoples", "The People's Pension");
            _dataServices.AddEmployeeListing("aviva", new JObject { ["summaries"] = new JArray(new JObject { ["PayrollId"] = "1", ["Forename"] = "Ann", ["Surname"] = "Smith" }) });
            _dataServices.AddEmployeeListing("peoples", new JObject { ["summaries"] = new JArray(new JObject { ["PayrollId"] = "2", ["Forename"] = "Bob", ["Surname"] = "Jones" }) });

            using (var api = Login())
            {
                var service = api.Get<IAppServiceProviders>();
                var connection = service.DriveOperations.Connect(CommandOperation.Execute);
                Assert.IsTrue(connection.Validation.Succeeded, Messages(connection));

                // GetImportData runs as a Read, using the dataset and token from the connection.
                var import = service.ImportOperations.GetImportData(CommandOperation.Read, new ImportDTO
                {
                    AccessToken = connection.Data.AccessToken,
                    DriveFolder = connection.Data.DriveFolder,
                    DatasetID = connection.Data.DatasetID,
                    RequestType = ImportExportRequestType.GetEmployeeListingAndPayData
                });

                // Both names must come back, one from each provider's listing.
                Assert.IsNotNull(import.Data.Employees, Messages(import));
                var names = import.Data.Employees.Select(e => e.Forename).ToList();
                Assert.IsTrue(names.Contains("Ann") && names.Contains("Bob"), string.Join(",", names));
            }
        }

        /// <summary>
        /// The native program asks its pension host bridge whether the providers have import data
        /// waiting; CPensionSDKHost is internal to modopts, where the native bridge creates it, so
        /// it is reached by reflection.
        /// </summary>
        [TestMethod]
        public void TheHostReportsImportDataOnceTheProviderLeavesAnEmployeeListing()
        {
            // The host bridge logs in through the static CPayrollSDKHost.Login, so it is set
            // before the host is created and cleared in the finally block.
            var company = new ClientCompany { DataFolder = _folder + Path.DirectorySeparatorChar, Path = _databaseFile, Name = "Test Company" };
            PayrollSDK.CPayrollSDKHost.Login = new ClientLogin { Company = company, UserName = "MANAGER", Password = "letmein", PayrollMdwPath = _folder };
            try
            {
                // Assembly.Load by simple name and GetType with throwOnError fail at once if
                // modopts or the type is absent.
                var hostType = Assembly.Load("modopts").GetType("CPensionSDKHost", true);
                var host = Activator.CreateInstance(hostType);
                var isPdxImportAvailable = hostType.GetMethod("IsPDXImportAvailable");

                // Before any listing exists the host reports no import data.
                Assert.IsFalse((bool)isPdxImportAvailable.Invoke(host, null));

                // The listing is for the company's own provider and carries the scheme's provider
                // reference and the NI number the first employee was given.
                _dataServices.AddEmployeeListing(Provider, new JObject
                {
                    ["summaries"] = new JArray(new JObject
                    {
                        ["PayrollId"] = "1", ["Forename"] = "Ann", ["Surname"] = "Smith", ["NINumber"] = "AB123451C", ["DateOfBirth"] = "1980-01-01",
                        ["EmployerReference"] = "NEST-123", ["ImportType"] = "Create", ["effectiveDate"] = "2024-09-01"
                    })
                });
                // The same host instance, asked again, now sees the listing.
                Assert.IsTrue((bool)isPdxImportAvailable.Invoke(host, null));

                // Releases the host's service before the SDK host is closed in finally.
                hostType.GetMethod("ReleaseService").Invoke(host, null);
            }
            finally
            {
                // Runs even when an assert fails, so the static login is closed before the next
                // test.
                PayrollSDK.CPayrollSDKHost.Close();
            }
        }

        /// <summary>
        /// Setting the version of the service's own store gives back the version just stored; the
        /// store and its helpers are internal to PensionProviders.AppServices, so they are reached
        /// by reflection.
        /// </summary>
        [TestMethod]
        public void SettingTheStoresVersionGivesBackTheVersionStored()
        {
            // Create is picked by having three parameters, to tell it apart from other overloads.
            var assembly = Assembly.Load("PensionProviders.AppServices");
            var create = assembly.GetType("PensionProviders.AppServices.SQLiteRepository", true).GetMethods().Single(m => m.Name == "Create" && m.GetParameters().Length == 3);
            // The version is built as major 1, minor 1, build 0, which is why the result prints as
            // 1.1.0.
            var version = Activator.CreateInstance(assembly.GetType("PensionProviders.AppServices.Persistence.Version", true), 1, 1, 0);
            // SetDatabaseVersion is non-public and static, so it is fetched with those binding
            // flags.
            var setVersion = assembly.GetType("PensionProviders.AppServices.Persistence.PersistenceExtensions", true).GetMethod("SetDatabaseVersion", BindingFlags.NonPublic | BindingFlags.Static);

            // The store file goes in the company folder and is deleted with the root after the
            // test.
            using (var repository = (IDisposable)create.Invoke(null, new object[] { Path.Combine(_folder, "Pensions.db"), new CommandResults(), null }))
            {
                // The returned version's ToString is compared, so the check covers all three
                // parts.
                Assert.AreEqual("1.1.0", setVersion.Invoke(null, new[] { repository, version }).ToString());
            }
        }
    }
}
