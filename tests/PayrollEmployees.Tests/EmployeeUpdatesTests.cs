using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using ConnectedServices;
using DryIoc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using QuaviTia.Payroll.API;
using EmployeeAbsenceStatus = QuaviTia.Payroll.Employees.HR.Domain.EmployeeAbsenceStatus;
using HRSetupStatus = QuaviTia.Payroll.Employees.HR.Domain.HRSetupStatus;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.Persistence.Models;

namespace PayrollEmployees.Tests
{
    /// <summary>
    /// The HR employee jobs of the payroll API over a company database made from the payroll's own
    /// model, talking to the stand-ins of the online employee records and documents services on
    /// this machine.
    /// </summary>
    [TestClass]
    public class EmployeeUpdatesTests
    {
        /// <summary>
        /// These credentials match the seeded user, and every OpenApi signs in with them.
        /// </summary>
        private const string Username = "MANAGER";
        private const string Password = "secret";
        /// <summary>
        /// This is passed as the bearer token on every service call, and sent by hand on the PATCH
        /// request.
        /// </summary>
        private const string Token = "signed-in-user";

        private static readonly Guid TenantId = Guid.NewGuid();

        private ErmServer _erm;
        private DocumentsServer _documents;
        private OrganisationServer _organisation;
        private ProvisioningServer _provisioning;
        private string _folder;
        private string _databaseFile;
        private string _workgroupFile;
        /// <summary>
        /// This is the employee's Uuid. Service records point back to it through External.Id in
        /// plain D format, while the database holds it in braces and upper case.
        /// </summary>
        private Guid _annId;
        /// <summary>
        /// The same value is stored as the company's Uuid and passed to Build as the company key.
        /// </summary>
        private Guid _companyId;

        [TestInitialize]
        public void CreateCompany()
        {
            _erm = new ErmServer($"http://127.0.0.1:{FreePort()}/erm/");
            _erm.Start();
            _documents = new DocumentsServer($"http://127.0.0.1:{FreePort()}/documents/");
            _documents.Start();
            _organisation = new OrganisationServer($"http://127.0.0.1:{FreePort()}/organisation/");
            _organisation.Start();
            _provisioning = new ProvisioningServer($"http://127.0.0.1:{FreePort()}/bridge/", _organisation);
            _provisioning.Start();

            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            _databaseFile = Path.Combine(_folder, "Payroll.mdb");
            _workgroupFile = Path.Combine(_folder, "SECURE.MDW");
            _annId = Guid.NewGuid();
            _companyId = Guid.NewGuid();

            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                context.Database.EnsureCreated();
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 1, UserName = Username, Password = Password, SecurityClearance = 0, Uuid = Guid.NewGuid().ToString("B") });
                // The address's tax district and reference make up the TaxNumber sent on
                // registration: "123" and "AB456" give "123/AB456". CakeSetupStatus starts at 0,
                // and the registration test expects it to be Complete afterwards.
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1,
                    Uuid = _companyId.ToString("B").ToUpperInvariant(),
                    ProcessDate = new DateTime(2024, 5, 31),
                    CakeSetupStatus = 0,
                    SgtblCompanyAddress = new SgtblCompanyAddress { Id = 1, Name = "Harbour Lights Ltd", Email = "office@harbourlights.example", Addr1 = "1 Quay Street", Postcode = "TR1 1AA", TaxDistrict = "123", TaxRef = "AB456" }
                });
                // This is the only employee, so every change and absence imported in these tests
                // is tied to it through _annId.
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 1,
                    Uuid = _annId.ToString("B").ToUpperInvariant(),
                    PaymentPeriod = "Monthly",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 1, Forename = "Ann", Surname = "Quennell", WorkStartDate = new DateTime(2020, 4, 6) }
                });
                context.SaveChanges();
            }
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            _erm.Dispose();
            _documents.Dispose();
            _organisation.Dispose();
            _provisioning.Dispose();
            Directory.Delete(_folder, true);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The payroll API, with the HR module's service addresses set to the stand-ins (the host
        /// registers the options before the module is loaded; the module keeps what it finds).
        /// </summary>
        private IPayrollApi OpenApi()
        {
            // Build is given the company Guid as the company key, the same value stored as the
            // company's Uuid.
            var api = PayrollApiBuilder.CreateBuilder().Build("12345678", _companyId.ToString(), _databaseFile, Username, Password, _workgroupFile, "ABCD-1234");
            ContainerOf(api).RegisterInstance(Options.Create<IEmployeesHrOptions>(new EmployeesHrOptions
            {
                SageErmUrl = _erm.BaseUri,
                SageDocumentsUrl = _documents.BaseUri,
                SageOrgUrl = _organisation.BaseUri,
                SageConnectedBridgeUrl = _provisioning.BaseUri,
                SageAccessControlUrl = "http://127.0.0.1:1/"
            }));
            return api;
        }

        /// <summary>
        /// Reads PayrollApi's non-public Container property by reflection; the cast requires that
        /// property to hold a DryIoc IContainer.
        /// </summary>
        private static IContainer ContainerOf(IPayrollApi api) =>
            (IContainer)typeof(PayrollApi).GetProperty("Container", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(api);

        /// <summary>
        /// The company's registration with the online services: its tenant there.
        /// </summary>
        private void RegisterCompany()
        {
            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                // The same user id goes on the service ids row and on its product instance.
                var userId = Guid.NewGuid().ToString();
                context.SgtblServiceIds.Add(new SgtblServiceIds
                {
                    UserId = userId,
                    AccountId = Guid.NewGuid().ToString(),
                    BusinessId = Guid.NewGuid().ToString(),
                    ProductSubscriptionId = Guid.NewGuid().ToString(),
                    ProductInstances = new[] { new SgtblProductInstances { ID = Guid.NewGuid().ToString(), UserId = userId, TenantId = TenantId.ToString(), ProductCode = "HR" } }
                });
                context.SaveChanges();
            }
        }

        [TestMethod]
        public void ACompanyRegisteredWithTheOnlineServicesKeepsTheIdsTheyGiveIt()
        {
            using (var api = OpenApi())
            {
                var registration = new CompanyRegistrationDTO { Email = "pat@harbourlights.example", FirstName = "Pat", LastName = "Jones", PayrollVersion = "1.0" };
                var registered = api.GetController<IExportDocumentsController>().StartCompanyRegistrationAsync(registration, Token, null).Result;
                Assert.IsTrue(registered.Succeeded, string.Join("; ", registered.Messages));
            }

            var (request, provisioned) = _provisioning.GetAccounts().Single();
            Assert.AreEqual("pat@harbourlights.example", (string)request["UserInfo"]["Email"]);
            // The tax number joins the address's tax district and reference with a slash.
            Assert.AreEqual("123/AB456", (string)request["BusinessInfo"]["TaxNumber"]);
            Assert.IsNotNull(_organisation.GetBusiness((Guid)provisioned["BusinessId"]));

            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                // Include loads the product instances with the ids row, so their tenant ids can be
                // compared with what provisioning returned.
                var ids = context.SgtblServiceIds.Include(s => s.ProductInstances).Single();
                Assert.AreEqual((Guid)provisioned["UserId"], Guid.Parse(ids.UserId));
                Assert.AreEqual((Guid)provisioned["BusinessId"], Guid.Parse(ids.BusinessId));
                CollectionAssert.AreEquivalent(
                    provisioned["ProductInstances"].Select(i => (Guid)i["TenantId"]).ToArray(),
                    ids.ProductInstances.Select(i => Guid.Parse(i.TenantId)).ToArray());
                // CakeSetupStatus is cast to int and then to HRSetupStatus for the comparison; it
                // was 0 before registering.
                Assert.AreEqual(HRSetupStatus.Complete, (HRSetupStatus)(int)context.SgtblCompanyDetails.Single().CakeSetupStatus);
            }
        }

        /// <summary>
        /// The company registers for HR through the payroll, with no tenant in its database before;
        /// in the same run an employee change made in the HR service under that registration is
        /// imported.
        /// </summary>
        [TestMethod]
        public void AnEmployeeChangedInTheHrServiceIsImportedIntoPayroll()
        {
            // Registering first gives the company the tenant that the employee record is created
            // under below.
            using (var api = OpenApi())
            {
                var registration = new CompanyRegistrationDTO { Email = "pat@harbourlights.example", FirstName = "Pat", LastName = "Jones", PayrollVersion = "1.0" };
                var registered = api.GetController<IExportDocumentsController>().StartCompanyRegistrationAsync(registration, Token, null).Result;
                Assert.IsTrue(registered.Succeeded, string.Join("; ", registered.Messages));

                // The HR user changes Ann's surname in the employee records service.
                _erm.CreateEmployee((Guid)_provisioning.GetAccounts().Single().Result["ProductInstances"][0]["TenantId"], new JObject
                {
                    ["Name"] = "Ann Jones",
                    ["Person"] = new JObject { ["FirstNames"] = "Ann", ["LastNames"] = "Jones" },
                    ["WorkStartDate"] = "2020-04-06",
                    ["External"] = new JObject { ["Id"] = _annId.ToString("D"), ["Source"] = "payroll" }
                });

                // The fetch puts the change into the import cache and reports one updated
                // employee.
                var fetched = api.GetController<IEmployeesController>().GetEmployeeUpdatesFromServiceAsync(Token).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));
                Assert.AreEqual(1, fetched.Data.UpdatedEmployeesCount);

                var updates = api.GetController<IUpdateEmployeesController>();
                var pending = updates.Get();
                Assert.IsTrue(pending.Succeeded, string.Join("; ", pending.Messages));
                var update = pending.Data.Single();
                // PayrollEmployee holds the database's current surname and CacheEmployee the one
                // from the service, so the difference is visible before import.
                Assert.AreEqual("Quennell", update.PayrollEmployee.Surname);
                Assert.AreEqual("Jones", update.CacheEmployee.Surname);

                // Only the cached employees passed in are imported, and the result lists the
                // payroll references updated: here employee 1.
                var imported = updates.ImportEmployeeUpdatesToPayrollAsync(Token, new[] { update.CacheEmployee }).Result;
                Assert.IsTrue(imported.Succeeded, string.Join("; ", imported.Messages));
                CollectionAssert.AreEqual(new[] { 1 }, imported.Data.ToArray());

                // Imported, the update leaves the import cache.
                Assert.AreEqual(0, updates.Get().Data.Count);
            }

            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                // The surname is read through a fresh context after the API is disposed, so it
                // shows what reached the database.
                Assert.AreEqual("Jones", context.SgtblEmployeePersonal.Single(p => p.Reference == 1).Surname);
            }
        }

        /// <summary>
        /// An employee with a personal email and no online service email, whose change is waiting
        /// to be imported, changes that email in the HR service again: the waiting update takes
        /// the new email and stays to be imported.
        /// </summary>
        [TestMethod]
        public void APersonalEmailChangedAgainBeforeImportIsKeptInTheWaitingUpdate()
        {
            var emailId = Guid.NewGuid();
            Guid tenantId;
            using (var api = OpenApi())
            {
                var registration = new CompanyRegistrationDTO { Email = "pat@harbourlights.example", FirstName = "Pat", LastName = "Jones", PayrollVersion = "1.0" };
                var registered = api.GetController<IExportDocumentsController>().StartCompanyRegistrationAsync(registration, Token, null).Result;
                Assert.IsTrue(registered.Succeeded, string.Join("; ", registered.Messages));

                tenantId = (Guid)_provisioning.GetAccounts().Single().Result["ProductInstances"][0]["TenantId"];
                _erm.CreateEmployee(tenantId, new JObject
                {
                    ["Name"] = "Ann Jones",
                    ["Person"] = new JObject { ["FirstNames"] = "Ann", ["LastNames"] = "Jones" },
                    ["WorkStartDate"] = "2020-04-06",
                    ["EmailAddresses"] = new JArray { new JObject { ["Id"] = emailId, ["EmailAddress"] = "ann@home.example", ["EmailType"] = new JObject { ["Id"] = "PersonalEmail" } } },
                    ["External"] = new JObject { ["Id"] = _annId.ToString("D"), ["Source"] = "payroll" }
                });

                var fetched = api.GetController<IEmployeesController>().GetEmployeeUpdatesFromServiceAsync(Token).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));
                Assert.AreEqual(1, fetched.Data.UpdatedEmployeesCount);
            }

            using (var http = new HttpClient())
            {
                var patch = new HttpRequestMessage(new HttpMethod("PATCH"), $"{_erm.BaseUri}v1/tenant/{tenantId}/employees/{_annId}/emailaddresses/{emailId}")
                {
                    Content = new StringContent(new JObject { ["EmailAddress"] = "ann@new.example" }.ToString(), Encoding.UTF8, "application/json")
                };
                patch.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token);
                Assert.IsTrue(http.SendAsync(patch).Result.IsSuccessStatusCode);
            }

            // A new API instance fetches again, and the earlier update is still waiting in the
            // cache because it was never imported.
            using (var api = OpenApi())
            {
                var fetched = api.GetController<IEmployeesController>().GetEmployeeUpdatesFromServiceAsync(Token).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));

                var update = api.GetController<IUpdateEmployeesController>().Get().Data.Single();
                Assert.AreEqual("Jones", update.CacheEmployee.Surname);
                // The waiting update keeps the surname from the first fetch and takes the email
                // from the second, found by its PersonalEmail type name.
                Assert.AreEqual("ann@new.example", update.CacheEmployee.EmailAddresses.Single(e => e.Name == "PersonalEmail").Value);
            }
        }

        [TestMethod]
        public void AnAbsenceRequestedInTheHrServiceIsImportedIntoPayroll()
        {
            // The absence fetch needs the company to have a tenant, and RegisterCompany supplies
            // it directly.
            RegisterCompany();
            var absenceId = Guid.NewGuid();
            // The absence's EmployeeId is the employee's Uuid, and its ExternalHrAbsenceId of 42
            // is what the database later holds as HRAbsenceId.
            _documents.AddAbsence(TenantId, new JObject
            {
                ["Id"] = absenceId,
                ["TenantId"] = TenantId,
                ["EmployeeId"] = _annId,
                ["ExternalHrAbsenceId"] = 42,
                ["AbsenceType"] = "Holiday",
                ["Paid"] = true,
                ["RequestType"] = "Days",
                ["Units"] = "Days",
                ["RequestedAmount"] = 2,
                ["StartDate"] = "2024-06-03T00:00:00+00:00",
                ["EndDate"] = "2024-06-04T00:00:00+00:00",
                ["Status"] = "Submitted",
                ["CreatedAt"] = "2024-05-20T09:00:00+00:00"
            });

            using (var api = OpenApi())
            {
                var absences = api.GetController<IImportAbsenceController>();
                var fetched = absences.GetAndCacheEmployeeAbsencesFromServiceAsync(Token, new List<EmployeeAbsenceStatus> { EmployeeAbsenceStatus.Requested },
                    new DateTime(2024, 5, 1), new DateTime(2024, 6, 1)).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));

                var pending = absences.Get();
                Assert.IsTrue(pending.Succeeded, string.Join("; ", pending.Messages));
                var absence = pending.Data.Single();
                Assert.AreEqual(absenceId, absence.CacheEmployeeAbsence.Id);
                Assert.AreEqual("Quennell", absence.PayrollEmployee.Surname);

                // Only the cached absence passed in is imported, and the result returns it with
                // the same Id.
                var imported = absences.ImportAbsencesToPayrollAsync(new[] { absence.CacheEmployeeAbsence }).Result;
                Assert.IsTrue(imported.Succeeded, string.Join("; ", imported.Messages));
                Assert.AreEqual(absenceId, imported.Data.Single().Id);
            }

            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                var notification = context.SgtblEmployeeAbsenceNotification.Single();
                Assert.AreEqual(1, notification.Reference);
                Assert.AreEqual(42, notification.HRAbsenceId);
                // The stored start date is the date part of the service's start time.
                Assert.AreEqual(new DateTime(2024, 6, 3), notification.StartDate);
            }
        }
    }
}
