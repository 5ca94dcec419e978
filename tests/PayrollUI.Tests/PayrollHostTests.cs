using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PayrollJrsWv.Tests;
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
        private CompanyDatabase _company;

        [TestInitialize]
        public void CreateCompanyDatabase()
        {
            _company = new CompanyDatabase();
        }

        [TestCleanup]
        public void DeleteCompanyDatabase() => _company.Dispose();

        /// <summary>The payroll program's parameters of the company: its id in plain form.</summary>
        private IUIParameters Parameters(string password = CompanyDatabase.Password) =>
            new UIParameters(new ApiParameters(CompanyDatabase.AccountNumber, _company.CompanyUuid.ToString("D"), _company.DatabaseFile, CompanyDatabase.Username, password,
                _company.WorkgroupFile, CompanyDatabase.SerialNumber));

        /// <summary>
        /// The company's consent, kept in its wage verification store, is given: the host reads it
        /// as given and synchronising puts it into the company database.
        /// </summary>
        [TestMethod]
        public void TheHostSynchronisesTheWageVerificationConsentIntoTheCompanyDatabase()
        {
            var watermarks = new WageVerificationWatermarkRepository(new LiteDbConnector());
            watermarks.Open(Path.Combine(_company.DataFolder, "WageVerification"));
            try
            {
                var company = watermarks.GetOrCreateCompany(_company.CompanyUuid.ToString("D"));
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

            using (var context = new ModelContext(_company.DatabaseFile, _company.WorkgroupFile))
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
