/*
 * Checks the payroll API end to end against a real company database file, created fresh for each
 * test in its own temp folder. Setup seeds the database through the persistence model, BuildApi
 * signs in to it as the seeded user, and cleanup removes the folder. Because every test runs
 * between its own setup and cleanup, no test sees another's data. The tests cover reading company
 * and user data, refusing a wrong password, and what the licence controller answers.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Presentation;

namespace PayrollApi.Tests
{
    [TestClass]
    public class PayrollApiTests
    {
        /// <summary>
        /// The account number, serial number and company key are fixed values passed to Build; the
        /// user name and password match the user row seeded below, which is what lets Build sign
        /// in.
        /// </summary>
        private const string AccountNumber = "12345678";
        private const string SerialNumber = "ABCD-1234";
        private const string Username = "MANAGER";
        private const string Password = "secret";

        private string _folder;
        private string _databaseFile;
        private string _workgroupFile;

        /// <summary>
        /// A company database made from the payroll's own model, with one payroll user and the
        /// company's details and address.
        /// </summary>
        [TestInitialize]
        public void CreateCompanyDatabase()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            _databaseFile = Path.Combine(_folder, "Payroll.mdb");
            _workgroupFile = Path.Combine(_folder, "SECURE.MDW");

            // The database and workgroup files both live in the test folder, and EnsureCreated
            // builds the schema from the model before any rows are added.
            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                context.Database.EnsureCreated();
                context.SgtblUserNames.Add(new SgtblUserNames
                {
                    Reference = 1,
                    UserName = Username,
                    Password = Password,
                    Uuid = Guid.NewGuid().ToString("B")
                });
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1,
                    Uuid = Guid.NewGuid().ToString("B").ToUpperInvariant(),
                    ProcessDate = new DateTime(2024, 5, 31),
                    CorporationTaxRef = "1234567890",
                    Econ = "E1234567A",
                    SgtblCompanyAddress = new SgtblCompanyAddress { Id = 1, Name = "Harbour Lights Ltd" }
                });
                context.SaveChanges();
            }
        }

        [TestCleanup]
        public void DeleteCompanyDatabase()
        {
            // The recursive delete takes the database and workgroup files away with the folder.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// The password defaults to the seeded one; passing a different one lets a test exercise
        /// the sign-in check.
        /// </summary>
        private IPayrollApi BuildApi(string password = Password) =>
            PayrollApiBuilder.CreateBuilder().Build(AccountNumber, "COMPANY1", _databaseFile, Username, password, _workgroupFile, SerialNumber);

        [TestMethod]
        public void SharedControllersReadTheCompanyAndTheUserOfTheCompanyDatabase()
        {
            using (var api = BuildApi())
            {
                var company = api.GetController<ICompanyController>().GetCompanyDetailsAsync().Result;
                Assert.IsTrue(company.Succeeded, string.Join("; ", company.Messages));
                // The company name comes from the address row's Name, not from the details row.
                Assert.AreEqual("Harbour Lights Ltd", company.Data.CompanyName);
                Assert.AreEqual("1234567890", company.Data.CorporationTaxRef);
                Assert.AreEqual("E1234567A", company.Data.Econ);

                var dates = api.GetController<ICompanyController>().GetPayrollDatesAsync().Result;
                // A process date of 31 May puts the start of the tax year at 6 April. Tax month 1
                // runs from 6 April to 5 May and month 2 from 6 May to 5 June. The 55 days from 6
                // April to 31 May make 7 full weeks, so the date falls in week 8.
                Assert.AreEqual(new DateTime(2024, 4, 6), dates.Data.StartOfTaxYear);
                Assert.AreEqual(2, dates.Data.TaxMonth);
                Assert.AreEqual(8, dates.Data.TaxWeek);

                var users = api.GetController<IPayrollUserController>().Get(Username);
                Assert.IsTrue(users.Succeeded, string.Join("; ", users.Messages));
                Assert.AreEqual(1, users.Data.Single().Reference);
            }
        }

        [TestMethod]
        public void AUserWhosePasswordDoesNotMatchIsRefused()
        {
            // The password is checked inside Build itself, so no API comes back that would need
            // disposing.
            Assert.ThrowsException<SecurityException>(() => BuildApi("guess"));
        }

        [TestMethod]
        public void LicensedRequestsAreRefusedWhileTheLicenceServiceRefuses()
        {
            using (var api = BuildApi())
            {
                var licence = api.GetController<ILicenseController>();

                var annualAccess = licence.HasAnnualAccessAsync().Result;
                Assert.IsTrue(annualAccess.Succeeded, string.Join("; ", annualAccess.Messages));
                // The call succeeds while reporting no access, so a refusal shows up in Data
                // rather than in Succeeded.
                Assert.IsFalse(annualAccess.Data);

                Assert.AreEqual(0, licence.GetEmployeeLimitAsync().Result.Data);
                Assert.AreEqual(CustomerType.None, licence.GetCustomerTypeAsync().Result.Data);
            }
        }
    }
}
