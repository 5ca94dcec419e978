using System;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.Presentation;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Services.WebServices;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using TestSupport;

namespace PayrollEmployees.Tests
{
    /// <summary>
    /// The employees jobs of the payroll API over the employee self-service
    /// (QuaviTia.Payroll.Employees.Presentation and QuaviTia.Payroll.Employees.Application),
    /// against the ESS portal stand-in on this machine and a company database made from the
    /// payroll's own model.
    /// </summary>
    [TestClass]
    public class EssEmployeesTests
    {
        private const string Username = "MANAGER";
        private const string Password = "secret";
        private const string Token = "Bearer signed-in";

        private static DesktopPortal _portal;

        private string _folder;
        private string _databaseFile;
        private string _workgroupFile;
        private string _companyId;
        private Guid _annId;

        /// <summary>
        /// The portal's address comes from Payroll.json on the desktop (Mono takes the desktop from
        /// XDG_DESKTOP_DIR), read once per process.
        /// </summary>
        [ClassInitialize]
        public static void StartPortal(TestContext context)
        {
            _portal = new DesktopPortal();
        }

        [ClassCleanup]
        public static void StopPortal()
        {
            _portal.Dispose();
        }

        [TestInitialize]
        public void CreateCompany()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            _databaseFile = Path.Combine(_folder, "Payroll.mdb");
            _workgroupFile = Path.Combine(_folder, "SECURE.MDW");
            _companyId = Guid.NewGuid().ToString("D");
            _annId = Guid.NewGuid();

            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                context.Database.EnsureCreated();
                // A manager who runs the monthly payroll.
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 1, UserName = Username, Password = Password, SecurityClearance = 9, AccessLower = 1, AccessMonthly = 1, Uuid = Guid.NewGuid().ToString("B") });
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1,
                    Uuid = Guid.NewGuid().ToString("B").ToUpperInvariant(),
                    ProcessDate = new DateTime(2024, 5, 31),
                    SgtblCompanyAddress = new SgtblCompanyAddress { Id = 1, Name = "Harbour Lights Ltd" }
                });
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 1,
                    Uuid = _annId.ToString("B").ToUpperInvariant(),
                    PaymentPeriod = "Monthly",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 1, Forename = "Ann", Surname = "Quennell", Ninumber = "AB123456D", WorkStartDate = new DateTime(2020, 4, 6) }
                });
                context.SaveChanges();
            }
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            Directory.Delete(_folder, true);
        }

        private IPayrollApi OpenApi() =>
            PayrollApiBuilder.CreateBuilder().Build("12345678", _companyId, _databaseFile, Username, Password, _workgroupFile, "ABCD-1234");

        /// <summary>
        /// A starter form a new employee submitted on the portal, its coded answers as the form
        /// gives them.
        /// </summary>
        private static JObject Starter(Guid id) => new JObject
        {
            ["id"] = id.ToString("D"),
            ["title"] = "Ms",
            ["firstname"] = "Mary Ann",
            ["surname"] = "Penrose",
            ["address1"] = "2 Quay Street",
            ["address2"] = "Truro",
            ["postcode"] = "TR1 1AB",
            ["dateOfBirth"] = "1990-02-14T00:00:00",
            ["employmentStartDate"] = "2024-05-20T00:00:00",
            ["email"] = "mary@harbourlights.example",
            ["payMethod"] = "BACS",
            ["payFrequency"] = "Monthly",
            ["awaitingServices"] = new JArray(),
            ["starterStatus"] = "SUBMITTED",
            ["formProvided"] = "StartStatement",
            ["startingDeclaration"] = "StatementC",
            ["contSlDed"] = "NonUsed",
            ["contPglDed"] = "NotInUsed",
            ["niNumber"] = "AB123456C",
            ["niCategory"] = "CategoryA",
            ["maritalStatus"] = "Single",
            ["gender"] = "Female",
            ["director"] = "No"
        };

        /// <summary>
        /// A starter form submitted on the portal is read into the import cache and listed with the
        /// details the payroll takes from it; the employer turns it down and the portal holds the
        /// rejection with the payroll's note.
        /// </summary>
        [TestMethod]
        public void AStarterSubmittedOnThePortalIsListedAndItsRejectionSentBack()
        {
            var maryId = Guid.NewGuid();
            _portal.Portal.AddStarter(_companyId, Starter(maryId));

            using (var api = OpenApi())
            {
                var starters = api.GetController<IStarterController>();
                var fetched = starters.GetAndCacheStartersFromServiceAsync(Token).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));

                var listed = starters.Get();
                Assert.IsTrue(listed.Succeeded, string.Join("; ", listed.Messages));
                var mary = listed.Data.Single().CacheEmployee;
                Assert.AreEqual(maryId, mary.StarterId);
                Assert.AreEqual("MA", mary.Initials);
                Assert.AreEqual(Gender.Female, mary.Gender);
                Assert.AreEqual(NiCategory.A, mary.NiCategory);
                var employment = mary.Employments.Single();
                Assert.AreEqual(EmployeePaymentPeriod.Monthly, employment.PaymentFrequency);
                Assert.AreEqual(EmployeePaymentMethod.Bacs, employment.PaymentMethod);
                Assert.AreEqual(StartingWorkForm.NoP45, employment.StartingWorkForm);
                Assert.AreEqual("BR", employment.Tax);

                var rejected = api.GetController<IImportStarterController>().UploadStatusToServiceAsync(Token, new[]
                {
                    new StarterLeaverStatusDto { StarterLeaverId = mary.StarterId, StatusType = StatusTypes.Starter, Status = States.Rejected, RejectNote = "Start date not agreed." }
                }).Result;
                Assert.IsTrue(rejected.Succeeded, string.Join("; ", rejected.Messages));
            }

            var held = _portal.Portal.GetStarters(_companyId).Single();
            Assert.AreEqual("REJECTED", (string)held["starterStatus"]);
            Assert.AreEqual("Start date not agreed.", (string)held["rejectReason"]);
        }

        /// <summary>
        /// A starter form read from the portal is imported to the payroll: the company gains an
        /// employee with the next reference and the form's details, the import is watermarked, the
        /// starter leaves the import cache, and the portal holds the starter as accepted.
        /// </summary>
        [TestMethod]
        public void AStarterImportedFromThePortalIsAddedToTheCompanyAndAcceptedThere()
        {
            _portal.Portal.AddStarter(_companyId, Starter(Guid.NewGuid()));

            PersonDto mary;
            using (var api = OpenApi())
            {
                var starters = api.GetController<IStarterController>();
                var fetched = starters.GetAndCacheStartersFromServiceAsync(Token).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));
                mary = starters.Get().Data.Single().CacheEmployee;

                var imports = api.GetController<IImportStarterController>();
                var imported = imports.ImportStarterToPayrollAsync(mary).Result;
                Assert.IsTrue(imported.Succeeded, string.Join("; ", imported.Messages));
                Assert.AreEqual(0, starters.Get().Data.Count);

                var accepted = imports.UploadStatusToServiceAsync(Token, new[]
                {
                    new StarterLeaverStatusDto { StarterLeaverId = mary.StarterId, StatusType = StatusTypes.Starter, Status = States.Accepted }
                }).Result;
                Assert.IsTrue(accepted.Succeeded, string.Join("; ", accepted.Messages));
            }

            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                var details = context.SgtblEmployeeDetails.IgnoreQueryFilters().Single(e => e.Reference == 2);
                Assert.AreEqual(mary.Id.ToString("B").ToUpperInvariant(), details.Uuid);
                Assert.AreEqual("Monthly", details.PaymentPeriod);
                Assert.AreEqual((short)0, details.Sensitivity);
                var personal = context.SgtblEmployeePersonal.Single(p => p.Reference == 2);
                Assert.AreEqual("Penrose", personal.Surname);
                Assert.AreEqual("Female", personal.Gender);
                Assert.AreEqual("2 Quay Street", personal.Address1);
                Assert.AreEqual(new DateTime(2024, 5, 20), personal.WorkStartDate);
                Assert.AreEqual(mary.Id.ToString("D"), context.SgtblEmployeeDataTransferHistory.Single().EmployeeId);
            }

            Assert.AreEqual("ACCEPTED", (string)_portal.Portal.GetStarters(_companyId).Single()["starterStatus"]);
        }

        /// <summary>
        /// Ann asked on the portal for a new surname and address, and the employer accepted it there;
        /// a change still waiting for the employer stays on the portal. The accepted change is read
        /// into the import cache with its details, listed beside her payroll record and imported:
        /// her payroll record takes the new details and the portal holds the change as accepted.
        /// </summary>
        [TestMethod]
        public void AnEmployeeUpdateAcceptedOnThePortalIsFetchedAndImportedIntoPayroll()
        {
            var registered = new EssCoreOperations().RegisterCompany(new EssCompanyDto { Id = Guid.Parse(_companyId), Name = "Harbour Lights Ltd", SuppressEmails = true }, Token);
            Assert.IsTrue(registered.Succeeded, string.Join("; ", registered.Messages));
            var updateId = Guid.NewGuid();
            _portal.Portal.AddEmployeeUpdate(_companyId, new JObject
            {
                ["id"] = updateId.ToString("D"), ["employmentId"] = _annId.ToString("D"), ["status"] = "ACCEPTED",
                ["firstname"] = "Ann", ["surname"] = "Jones", ["addressLine1"] = "3 Quay Street", ["addressLine2"] = "Truro", ["postcode"] = "TR1 1AC",
                ["maritalStatus"] = "Married", ["created"] = "2024-05-20T09:00:00Z", ["updated"] = "2024-05-21T09:00:00Z"
            });
            _portal.Portal.AddEmployeeUpdate(_companyId, new JObject { ["id"] = Guid.NewGuid().ToString("D"), ["employmentId"] = _annId.ToString("D"), ["status"] = "SUBMITTED", ["firstname"] = "Ann", ["surname"] = "Smith" });

            using (var api = OpenApi())
            {
                var updates = api.GetController<IUpdateEmployeesController>();
                var fetched = updates.GetAndCacheUpdatedEmployeesFromServiceAsync(Token).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));

                var pending = updates.Get();
                Assert.IsTrue(pending.Succeeded, string.Join("; ", pending.Messages));
                var update = pending.Data.Single();
                Assert.AreEqual("Quennell", update.PayrollEmployee.Surname);
                Assert.AreEqual("Jones", update.CacheEmployee.Surname);
                Assert.AreEqual(updateId, update.CacheEmployee.EmployeeUpdateId);

                var imported = updates.ImportEmployeeUpdatesToPayrollAsync(Token, new[] { update.CacheEmployee }).Result;
                Assert.IsTrue(imported.Succeeded, string.Join("; ", imported.Messages));
                CollectionAssert.AreEqual(new[] { 1 }, imported.Data.ToArray());
                Assert.AreEqual(0, updates.Get().Data.Count);
            }

            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                var personal = context.SgtblEmployeePersonal.Single(p => p.Reference == 1);
                Assert.AreEqual("Jones", personal.Surname);
                Assert.AreEqual("3 Quay Street", personal.Address1);
                Assert.AreEqual("TR1 1AC", personal.Postcode);
            }

            var held = _portal.Portal.GetEmployeeUpdates(_companyId);
            Assert.AreEqual("ACCEPTED", (string)held.Single(u => (string)u["id"] == updateId.ToString("D"))["status"]);
            Assert.AreEqual("SUBMITTED", (string)held.Single(u => (string)u["id"] != updateId.ToString("D"))["status"]);
        }

        /// <summary>
        /// Ann changed her surname on the portal and the change is read into the import cache; it is
        /// listed beside her payroll record and rejected there. The change leaves the cache, the
        /// portal's employment is set back to the payroll record and the change is marked rejected.
        /// </summary>
        [TestMethod]
        public void AnEmployeeUpdateRejectedInPayrollIsUndoneOnThePortal()
        {
            // The company and Ann are on the portal, where Ann changed her surname.
            var registered = new EssCoreOperations().RegisterCompany(new EssCompanyDto { Id = Guid.Parse(_companyId), Name = "Harbour Lights Ltd", SuppressEmails = true }, Token);
            Assert.IsTrue(registered.Succeeded, string.Join("; ", registered.Messages));
            var uploaded = new EssEmploymentOperations().InsertEmployment(new EssPersonDto
            {
                Id = _annId, Reference = 1, Forename = "Ann", Surname = "Jones", NiNumber = "AB123456D", PaymentFrequency = EmployeePaymentPeriod.Monthly
            }, _companyId, Token);
            Assert.IsTrue(uploaded.Succeeded, string.Join("; ", uploaded.Messages));
            var updateId = Guid.NewGuid();
            _portal.Portal.AddEmployeeUpdate(_companyId, new JObject
            {
                ["id"] = updateId.ToString("D"), ["employmentId"] = _annId.ToString("D"), ["status"] = "ACCEPTED", ["firstname"] = "Ann", ["surname"] = "Jones",
                ["created"] = DateTime.UtcNow, ["updated"] = DateTime.UtcNow
            });

            using (var api = OpenApi())
            {
                var updates = api.GetController<IUpdateEmployeesController>();
                var fetched = updates.GetAndCacheUpdatedEmployeesFromServiceAsync(Token).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));

                var pending = updates.Get();
                Assert.IsTrue(pending.Succeeded, string.Join("; ", pending.Messages));
                var update = pending.Data.Single();
                Assert.AreEqual("Quennell", update.PayrollEmployee.Surname);
                Assert.AreEqual("Jones", update.CacheEmployee.Surname);

                var rejected = updates.RejectEmployeeUpdatesToPayrollAsync(Token, new[] { update.CacheEmployee }).Result;
                Assert.IsTrue(rejected.Succeeded, string.Join("; ", rejected.Messages));
                Assert.AreEqual(0, updates.Get().Data.Count);
            }

            Assert.AreEqual("Quennell", (string)_portal.Portal.GetEmployments(_companyId).Single()["surname"]);
            Assert.AreEqual("REJECTED", (string)_portal.Portal.GetEmployeeUpdates(_companyId).Single()["status"]);
        }

        /// <summary>
        /// The import cache's starters are those of the pay frequencies the monthly manager may run,
        /// and those of no known frequency: a four-weekly starter is neither listed nor counted.
        /// </summary>
        [TestMethod]
        public void TheImportCacheListsAndCountsTheStartersTheUserMaySeeAndThoseOfUnknownFrequency()
        {
            // The manager may not run the four-weekly payroll (the database gives it by default).
            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                context.SgtblUserNames.Single().AccessFour = 0;
                context.SaveChanges();
            }
            _portal.Portal.AddStarter(_companyId, Starter(Guid.NewGuid()));
            var fourWeekly = Starter(Guid.NewGuid());
            fourWeekly["surname"] = "Trewin";
            fourWeekly["niNumber"] = "CE123456A";
            fourWeekly["payFrequency"] = "FourWeekly";
            _portal.Portal.AddStarter(_companyId, fourWeekly);
            foreach (var surname in new[] { "Hocking", "Nance" })
            {
                var unknown = Starter(Guid.NewGuid());
                unknown["surname"] = surname;
                unknown["niNumber"] = surname == "Hocking" ? "JK123456B" : "JL123456C";
                unknown.Remove("payFrequency");
                _portal.Portal.AddStarter(_companyId, unknown);
            }

            using (var api = OpenApi())
            {
                var fetched = api.GetController<IStarterController>().GetAndCacheStartersFromServiceAsync(Token).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));

                var cache = api.GetController<IImportCachePersonController>();
                var starters = cache.GetStarters();
                Assert.IsTrue(starters.Succeeded, string.Join("; ", starters.Messages));
                CollectionAssert.AreEquivalent(new[] { "Penrose", "Hocking", "Nance" }, starters.Data.Select(p => p.Surname).ToArray());
                var count = cache.GetStartersCount();
                Assert.IsTrue(count.Succeeded, string.Join("; ", count.Messages));
                Assert.AreEqual(3, count.Data);
            }
        }

        /// <summary>
        /// A starter's tax code asked for while the company has no process date, so no emergency
        /// code can be looked up, comes back as a failure rather than an exception.
        /// </summary>
        [TestMethod]
        public void ATaxCodeAskedForWhileTheCompanyHasNoProcessDateComesBackAsAFailure()
        {
            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                context.SgtblCompanyDetails.Single().ProcessDate = null;
                context.SaveChanges();
            }

            using (var api = OpenApi())
            {
                var taxCode = api.GetController<IStarterChecklistController>().CalculateTaxCode(new StarterChecklistDto { Statement = Statements.A }, null);

                Assert.IsFalse(taxCode.Succeeded);
            }
        }
    }
}
