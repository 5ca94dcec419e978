using System;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.WageVerification.Infrastructure.Persistence;
using QuaviTia.Payroll.WageVerification.Presentation;

namespace PayrollUI.Tests
{
    [TestClass]
    public class PayrollHostTests
    {
        private const string Username = "MANAGER";
        private const string Password = "secret";

        private string _dataFolder;
        private string _databaseFile;
        private string _workgroupFile;
        private Guid _companyUuid;

        /// <summary>
        /// A company database made from the payroll's own model, in a company folder under a data
        /// folder (the wage verification store sits beside the company folder), with one payroll
        /// user and the company's details.
        /// </summary>
        [TestInitialize]
        public void CreateCompanyDatabase()
        {
            _dataFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(_dataFolder, "Company"));
            _databaseFile = Path.Combine(_dataFolder, "Company", "Payroll.mdb");
            _workgroupFile = Path.Combine(_dataFolder, "Company", "SECURE.MDW");
            _companyUuid = Guid.NewGuid();

            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                context.Database.EnsureCreated();
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 1, UserName = Username, Password = Password, Uuid = Guid.NewGuid().ToString("B") });
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1,
                    Uuid = _companyUuid.ToString("B").ToUpperInvariant(),
                    ProcessDate = DateTime.Today,
                    SgtblCompanyAddress = new SgtblCompanyAddress { Id = 1, Name = "Harbour Lights Ltd" }
                });
                context.SaveChanges();
            }
        }

        [TestCleanup]
        public void DeleteCompanyDatabase()
        {
            // The employee filter's inputs are static: clear them for the next test.
            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                context.PayrollUser = null;
            }

            Directory.Delete(_dataFolder, true);
        }

        /// <summary>The payroll program's parameters of the company: its id in plain form.</summary>
        private IUIParameters Parameters(string password = Password) =>
            new UIParameters(new ApiParameters("12345678", _companyUuid.ToString("D"), _databaseFile, Username, password, _workgroupFile, "ABCD-1234"));

        /// <summary>
        /// The company's consent, kept in its wage verification store, is given: the host reads it
        /// as given and synchronising puts it into the company database.
        /// </summary>
        [TestMethod]
        public void TheHostSynchronisesTheWageVerificationConsentIntoTheCompanyDatabase()
        {
            var watermarks = new WageVerificationWatermarkRepository(new LiteDbConnector());
            watermarks.Open(Path.Combine(_dataFolder, "WageVerification"));
            try
            {
                var company = watermarks.GetOrCreateCompany(_companyUuid.ToString("D"));
                company.ConsentStatus = (short)WageVerificationConsentType.Given;
                watermarks.UpdateCompany(company);
            }
            finally
            {
                watermarks.Close();
            }

            using (var host = new CPayrollApiHost())
            {
                Assert.AreEqual(WageVerificationConsentType.Given, host.GetWageVerificationConsentStatus(Parameters()));

                host.SyncWageVerificationDatabase(Parameters());
            }

            using (var context = new ModelContext(_databaseFile, _workgroupFile))
            {
                Assert.AreEqual((short)WageVerificationConsentType.Given, context.SgtblCompanyDetails.Single().WageVerificationStatus);
            }
        }

        /// <summary>
        /// A payroll user the company database refuses gets no API: the host reports no consent
        /// and lets nothing escape to the payroll program.
        /// </summary>
        [TestMethod]
        public void AUserTheCompanyDatabaseRefusesGetsNoConsentStatus()
        {
            using (var host = new CPayrollApiHost())
            {
                Assert.AreEqual(WageVerificationConsentType.None, host.GetWageVerificationConsentStatus(Parameters("guess")));
            }
        }
    }
}
