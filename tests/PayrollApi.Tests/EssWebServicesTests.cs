/*
 * Calls the payroll's ESS web-service operations directly against a portal process started once
 * for the class, passing a fixed bearer token. The test registers a new company and inserts an
 * employment. It checks the result and the fields the portal stored, then inserts the same person
 * again to get a conflict.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.WebServices;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using TestSupport;
using EssResultType = QuaviTia.Services.WebServices.Interfaces.Enums.EssResultType;

namespace PayrollApi.Tests
{
    /// <summary>
    /// The payroll's ESS web-service operations (QuaviTia.Services.WebServices) against the ESS
    /// portal stand-in on this machine, its address set by the online services' settings.
    /// </summary>
    [TestClass]
    public class EssWebServicesTests
    {
        /// <summary>
        /// Passed unchanged to every operation call.
        /// </summary>
        private const string Token = "Bearer test-token";

        private static DesktopPortal _portal;

        [ClassInitialize]
        public static void StartPortal(TestContext context)
        {
            // Without filesAndFolders, only the online services' address is written to the desktop
            // settings.
            _portal = new DesktopPortal();
        }

        [ClassCleanup]
        public static void StopPortal()
        {
            _portal.Dispose();
        }

        private static string RegisterCompany()
        {
            var company = new EssCompanyDto { Id = Guid.NewGuid(), Name = "Harbour Lights Ltd", SuppressEmails = true };
            var registered = new EssCoreOperations().RegisterCompany(company, Token);
            Assert.IsTrue(registered.Succeeded, string.Join("; ", registered.Messages));
            // The "D" format is the hyphenated GUID without braces, the id used to query the
            // portal's employments.
            return company.Id.ToString("D");
        }

        /// <summary>
        /// Each call makes a new Id, so every inserted person is new to the portal.
        /// </summary>
        private static EssPersonDto Director() => new EssPersonDto
        {
            Id = Guid.NewGuid(),
            Reference = 7,
            Forename = "Ann",
            Surname = "Lee",
            NiNumber = "AB123456C",
            MaritalStatus = MaritalStatus.Married,
            PaymentFrequency = EmployeePaymentPeriod.Monthly,
            DirectorStatus = DirectorStatus.Director,
            SuppressEssWelcomeEmails = true
        };

        [TestMethod]
        public void AnEmployeeInsertedIsHeldByThePortalUnderItsCompanyAndInsertedAgainIsAConflict()
        {
            var companyId = RegisterCompany();
            var person = Director();
            var operations = new EssEmploymentOperations();

            var inserted = operations.InsertEmployment(person, companyId, Token);

            Assert.IsTrue(inserted.Succeeded, string.Join("; ", inserted.Messages));
            Assert.AreEqual(EssResultType.Success, inserted.Data);
            var employment = _portal.Portal.GetEmployments(companyId).Single();
            Assert.AreEqual(person.Id.ToString("D"), (string)employment["id"]);
            Assert.AreEqual("Ann", (string)employment["firstname"]);
            Assert.AreEqual("7", (string)employment["reference"]);
            Assert.AreEqual("AB123456C", (string)employment["niNumber"]);
            // Enum values arrive as upper-case strings and the numeric reference as text.
            Assert.AreEqual("MONTHLY", (string)employment["payFrequency"]);
            Assert.AreEqual("MARRIED", (string)employment["maritalStatus"]);
            Assert.IsTrue((bool)employment["director"]);

            // The same employee again is a conflict, and the portal still holds one.
            var again = operations.InsertEmployment(person, companyId, Token);

            Assert.IsFalse(again.Succeeded);
            Assert.AreEqual(EssResultType.Conflict, again.Data);
            // The failure carries exactly one message, which starts with this text.
            StringAssert.StartsWith(again.Messages.Single(), "Failed to upload employee to the Employee Self Service web portal -");
            Assert.AreEqual(1, _portal.Portal.GetEmployments(companyId).Count);
        }
    }
}
