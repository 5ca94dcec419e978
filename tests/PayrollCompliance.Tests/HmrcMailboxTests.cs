using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ESubs.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.ComplianceReporting.Presentation;

namespace PayrollCompliance.Tests
{
    [TestClass]
    public class HmrcMailboxTests
    {
        private CompanyDatabase _company;
        private HmrcGateway.HmrcGateway _gateway;
        private string _settingsFile;

        [TestInitialize]
        public void StartGatewayAndCreateCompany()
        {
            // Binding to port 0 lets the system pick a free port; the port is read and the
            // listener released so the gateway can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var url = $"http://127.0.0.1:{port}/submission";
            _gateway = new HmrcGateway.HmrcGateway(url);
            // These are the credentials stored in the company's submission settings, so the
            // gateway accepts the payroll's requests.
            _gateway.AddUser(CompanyDatabase.GatewayUser, CompanyDatabase.GatewayPassword);
            _gateway.Start();
            // The settings file is written beside the assembly that defines ESubsSettings, under
            // its FileName; cleanup deletes it again.
            _settingsFile = Path.Combine(Path.GetDirectoryName(typeof(ESubsSettings).Assembly.Location), ESubsSettings.FileName);
            File.WriteAllText(_settingsFile, $"<ESubsSettings><GatewayUrl>{url}</GatewayUrl></ESubsSettings>");

            _company = new CompanyDatabase();
            _company.AddEmployee(1, "John", "Smith", "AB123456C", "Monthly", new DateTime(2020, 1, 6));
        }

        [TestCleanup]
        public void StopGatewayAndDeleteCompany()
        {
            _gateway.Dispose();
            File.Delete(_settingsFile);
            _company.Dispose();
        }

        /// <summary>
        /// A P6 notice in the employer's mailbox is found, its content fetched and applied: the
        /// employee's tax code history gets the new code from the effective date, the notice is
        /// kept as applied and the employee is due to be recalculated.
        /// </summary>
        [TestMethod]
        public void ATaxCodeNoticeFromTheMailboxIsAppliedToTheEmployee()
        {
            // The notice is built to match the seeded data. The tax district "123" and reference
            // "AB45678" are the company's PAYE reference, and the NI number is employee 1's.
            // "E001" is employee 1's payroll id from AddEmployee's three-digit padding.
            _gateway.AddNotice("123", "AB45678", "P6", new DateTime(2024, 5, 20), "AB123456C", "E001", "P6 tax code notice",
                new Dictionary<string, string> { { "TaxCode", "1100L" }, { "EffectiveDate", "2024-06-01" }, { "Wk1Mth1", "false" } });

            using (var api = _company.OpenApi())
            {
                var controller = api.GetController<IHMRCController>();

                var mail = controller.CheckMailBox();
                Assert.IsTrue(mail.Succeeded, string.Join("; ", mail.Messages));
                var notice = mail.Data.Single();
                Assert.AreEqual(FormCategoryDto.IncomingFormP6, notice.FormCategory);
                Assert.AreEqual("AB123456C", notice.NiNumber);

                // The list returned by CheckMailBox is passed on to LoadMailBody and then to
                // ApplyMailBox, in that order.
                var body = controller.LoadMailBody(mail.Data);
                Assert.IsTrue(body.Succeeded, string.Join("; ", body.Messages));

                var applied = controller.ApplyMailBox(mail.Data);
                Assert.IsTrue(applied.Succeeded, string.Join("; ", applied.Messages));
                // With a single notice in the mailbox, Data is 1.
                Assert.AreEqual(1, applied.Data);
            }

            using (var context = _company.Open())
            {
                var taxCode = context.SgtblTaxCodeHistory.Single(t => t.Reference == 1);
                Assert.AreEqual("1100L", taxCode.TaxCode);
                Assert.AreEqual(new DateTime(2024, 6, 1), taxCode.TaxCodeDate);
                Assert.AreEqual(2, context.SgtblMailItems.Single().State);
                // IgnoreQueryFilters reads the employee row regardless of any global filter on
                // employee details.
                Assert.IsNull(context.SgtblEmployeeDetails.IgnoreQueryFilters().Single().LastCalculatedDate);
            }
        }

        /// <summary>
        /// A mailbox employee's clone is a separate copy holding the same values.
        /// </summary>
        [TestMethod]
        public void CloningAMailboxEmployeeGivesACopyWithTheSameValues()
        {
            var employee = new QuaviTia.Payroll.ComplianceReporting.Domain.MailboxEmployee { Reference = 1, Surname = "Smith" };

            var copy = employee.Clone();

            Assert.IsNotNull(copy);
            Assert.AreNotSame<object>(employee, copy);
            Assert.AreEqual(1, copy.Reference);
            Assert.AreEqual("Smith", copy.Surname);
        }
    }
}
