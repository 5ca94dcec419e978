/*
 * Integration tests that create a new company database in a fresh temporary folder, write
 * employees through separate contexts, and read them back through contexts that each carry their
 * own payroll user. Each test makes the database with EnsureCreated before writing to it, since
 * AddEmployee and the leaver repository expect the tables to exist. Reads go through the context's
 * employee filter, which the tests show keeps only rows matching the user's period access and
 * security clearance, unless a query calls IgnoreQueryFilters.
 */
using System;
using System.IO;
using System.Linq;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Profile;
using QuaviTia.Payroll.Persistence.Repositories;

namespace CompanyDatabase.Tests
{
    /// <summary>
    /// A payroll user as the host hands it to the context: the access rights the employee filter reads.
    /// </summary>
    internal class PayrollUser : IPayrollUser
    {
        public Guid Id { get; set; }
        public short Reference { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public int? SecurityClearance { get; set; }
        public bool SuppressEmployeeMessages { get; set; }
        public bool SuppressProcessMessages { get; set; }
        public bool SuppressOtherMessages { get; set; }
        /// <summary>
        /// The tests set AccessWeekly, AccessMonthly, AccessLower and SecurityClearance, and their
        /// expectations depend on them. The other members keep their defaults.
        /// </summary>
        public bool AccessWeekly { get; set; }
        public bool AccessFort { get; set; }
        public bool AccessFour { get; set; }
        public bool AccessMonthly { get; set; }
        public bool AccessLower { get; set; }
        public int? SuppressAutoEnrolMessages { get; set; }
        public string SecurityQuestion { get; set; }
        public string SecurityAnswer { get; set; }
        public bool BureauManagerCreated { get; set; }
        public bool AccessAnnually { get; set; }
        public string Uuid { get; set; }
    }

    [TestClass]
    public class ModelContextDatabaseTests
    {
        /// <summary>
        /// Each test gets its own random folder under the temp path, so no test sees another test's
        /// database file.
        /// </summary>
        private string _folder;
        private string _databaseFile;

        [TestInitialize]
        public void CreateFolder()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            _databaseFile = Path.Combine(_folder, "Payroll.mdb");
        }

        [TestCleanup]
        public void DeleteFolder()
        {
            // The recursive delete removes the database and any other files the contexts wrote
            // into the folder.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Each call builds a new context over the same file, so a later context reads only what an
        /// earlier one saved.
        /// </summary>
        private ModelContext OpenCompany() => new ModelContext(_databaseFile, Path.Combine(_folder, "SECURE.MDW"));

        /// <summary>
        /// Each employee is written in its own context with no payroll user set. The uuid defaults
        /// to a new Guid in braced "B" form, and the reference is put on both the details row and
        /// the personal row.
        /// </summary>
        private void AddEmployee(int reference, string paymentPeriod, short sensitivity, string surname, string uuid = null)
        {
            using (var context = OpenCompany())
            {
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = reference,
                    Uuid = uuid ?? Guid.NewGuid().ToString("B"),
                    PaymentPeriod = paymentPeriod,
                    Sensitivity = sensitivity,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = reference, Forename = "Ann", Surname = surname }
                });
                context.SaveChanges();
            }
        }

        /// <summary>
        /// A mapper is built from LeaverProfile alone for each repository.
        /// </summary>
        private static LeaverRepository Leavers(ModelContext context) => new LeaverRepository(new MapperConfiguration(cfg => cfg.AddProfile<LeaverProfile>()).CreateMapper(), context);

        [TestMethod]
        public void EmployeesWrittenToANewCompanyDatabaseAreReadBackOnlyInThePeriodsAndSensitivitiesTheUserMaySee()
        {
            using (var context = OpenCompany())
            {
                // EnsureCreated returns true only when it made the database, which proves the
                // empty folder got a new file.
                Assert.IsTrue(context.Database.EnsureCreated());
            }
            Assert.IsTrue(File.Exists(_databaseFile));
            AddEmployee(1, "Monthly", 0, "Smith");
            AddEmployee(2, "Weekly", 0, "Jones");
            AddEmployee(3, "Monthly", 2, "Brown");

            using (var context = OpenCompany())
            {
                // With clearance 2 and only monthly access, Smith (monthly, sensitivity 0) and
                // Jones (weekly) are both left out, so only reference 3 is returned.
                context.PayrollUser = new PayrollUser { AccessMonthly = true, SecurityClearance = 2 };
                CollectionAssert.AreEqual(new[] { 3 }, context.SgtblEmployeeDetails.Select(e => e.Reference).ToArray());
            }

            using (var context = OpenCompany())
            {
                context.PayrollUser = new PayrollUser { AccessMonthly = true, SecurityClearance = 2, AccessLower = true };
                // Adding AccessLower brings back Smith's lower sensitivity, giving 1 and 3.
                // OrderBy fixes the order the array comparison needs.
                CollectionAssert.AreEqual(new[] { 1, 3 }, context.SgtblEmployeeDetails.OrderBy(e => e.Reference).Select(e => e.Reference).ToArray());

                // Another context reads what was written; column defaults come from the model:
                // "Month" is the contracted-hours default.
                var smith = context.SgtblEmployeeDetails.Include(e => e.SgtblEmployeePersonal).Single(e => e.Reference == 1);
                Assert.AreEqual("Smith", smith.SgtblEmployeePersonal.Surname);
                Assert.AreEqual("Month", smith.ContractedHoursFrequency);
            }
        }

        [TestMethod]
        public void EachOpenContextShowsTheEmployeesOfItsOwnUser()
        {
            using (var context = OpenCompany())
            {
                context.Database.EnsureCreated();
            }
            AddEmployee(1, "Monthly", 2, "Smith");
            AddEmployee(2, "Weekly", 0, "Jones");

            using (var clerk = OpenCompany())
            using (var manager = OpenCompany())
            {
                clerk.PayrollUser = new PayrollUser { AccessMonthly = true, SecurityClearance = 2 };
                // Both contexts are open on the same file at once, so each filter must read its
                // own context's user.
                manager.PayrollUser = new PayrollUser { AccessWeekly = true, SecurityClearance = 0 };
                CollectionAssert.AreEqual(new[] { 1 }, clerk.SgtblEmployeeDetails.Select(e => e.Reference).ToArray());
                CollectionAssert.AreEqual(new[] { 2 }, manager.SgtblEmployeeDetails.Select(e => e.Reference).ToArray());
            }
        }

        [TestMethod]
        public void ALeaverWhoseUuidIsStoredWithoutBracesIsFoundByItsId()
        {
            var id = Guid.NewGuid();
            using (var context = OpenCompany())
            {
                context.Database.EnsureCreated();
            }
            // The uuid is stored in unbraced "D" form, unlike AddEmployee's braced default, and
            // Get is still given the Guid.
            AddEmployee(1, "Monthly", 0, "Smith", id.ToString("D"));

            using (var context = OpenCompany())
            {
                context.PayrollUser = new PayrollUser { AccessMonthly = true, SecurityClearance = 0 };
                var leaver = Leavers(context).Get(id);
                // The null-conditional makes a missing leaver fail the assertion instead of
                // throwing.
                Assert.AreEqual("Smith", leaver?.Surname);
            }
        }

        [TestMethod]
        public void TheFirstLeaverAddedToAnEmptyCompanyGetsReference1()
        {
            using (var context = OpenCompany())
            {
                context.Database.EnsureCreated();
                // The leaver is added to an empty company with no payroll user set.
                Leavers(context).Add(new Leaver { Id = Guid.NewGuid(), Forename = "Ann", Surname = "Smith" });
            }

            using (var context = OpenCompany())
            {
                // IgnoreQueryFilters reads past the employee filter, because this context has no
                // user. Single also checks that exactly one row was written.
                Assert.AreEqual(1, context.SgtblEmployeeDetails.IgnoreQueryFilters().Single().Reference);
            }
        }
    }
}
