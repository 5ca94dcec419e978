using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using ESubs.Model;
using ESubs.Model.Interfaces;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.ComplianceReporting.Presentation;

namespace PayrollCompliance.Tests
{
    [TestClass]
    public class FullPaymentSubmissionTests
    {
        private static readonly DateTime PayDay = new DateTime(2024, 5, 31);

        private CompanyDatabase _company;
        private HmrcGateway.HmrcGateway _gateway;
        private string _settingsFile;

        /// <summary>
        /// The gateway stand-in on a free port of this machine, the e-submissions component's
        /// settings pointing at it, and a company with two employees paid on the pay day (and one
        /// paid only the month before).
        /// </summary>
        [TestInitialize]
        public void StartGatewayAndCreateCompany()
        {
            // Binding to port 0 lets the OS pick a free loopback port. The listener is stopped
            // straight away so the gateway can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var url = $"http://127.0.0.1:{port}/submission";
            _gateway = new HmrcGateway.HmrcGateway(url);
            _gateway.AddUser(CompanyDatabase.GatewayUser, CompanyDatabase.GatewayPassword);
            _gateway.Start();
            // The settings file is written beside the e-submissions assembly, under the file name
            // that ESubsSettings expects. Cleanup deletes it so later runs never see a stale URL.
            _settingsFile = Path.Combine(Path.GetDirectoryName(typeof(ESubsSettings).Assembly.Location), ESubsSettings.FileName);
            // The five-second poll timeout keeps a test from waiting long when the gateway does
            // not answer.
            File.WriteAllText(_settingsFile, $"<ESubsSettings><GatewayUrl>{url}</GatewayUrl><PollTimeoutSeconds>5</PollTimeoutSeconds></ESubsSettings>");

            _company = new CompanyDatabase();
            _company.AddEmployee(1, "John", "Smith", "AB123456C", "Monthly", new DateTime(2020, 1, 6));
            _company.AddEmployee(2, "Mary", "Jones", "CE654321A", "Monthly", new DateTime(2021, 3, 1));
            _company.AddEmployee(3, "Tom", "Brown", "JK112233D", "Monthly", new DateTime(2022, 7, 1));
            // Both of these updates carry the pay day, so they are the two employees the
            // submission is expected to contain.
            _company.AddUpdate(1, "Monthly", new DateTime(2024, 5, 6), new DateTime(2024, 6, 5), PayDay, 2, 2500, 290.20, 195.36);
            _company.AddUpdate(2, "Monthly", new DateTime(2024, 5, 6), new DateTime(2024, 6, 5), PayDay, 2, 1800, 150.20, 111.36);
            // This employee was paid only in the earlier period, on another payment date. The
            // single-employee-per-NINO check below expects this record to be left out.
            _company.AddUpdate(3, "Monthly", new DateTime(2024, 4, 6), new DateTime(2024, 5, 5), new DateTime(2024, 4, 30), 1, 2000, 190.00, 140.00);
        }

        [TestCleanup]
        public void StopGatewayAndDeleteCompany()
        {
            // The gateway goes first so its port is released, then the settings file, then the
            // company database.
            _gateway.Dispose();
            File.Delete(_settingsFile);
            _company.Dispose();
        }

        [TestMethod]
        public void ThePayDaysPaymentsAreSubmittedToTheGatewayAndTheAcknowledgementIsLogged()
        {
            using (var api = _company.OpenApi())
            {
                var result = api.GetController<IHmrcRtiController>().SubmitFps(PayDay);

                // On failure, the controller's messages are joined into the assertion text so the
                // cause shows in the test output.
                Assert.IsTrue(result.Succeeded, string.Join("; ", result.Messages));
                Assert.IsTrue(result.Data.Success);
                Assert.IsFalse(result.Data.Disconnected);
                StringAssert.Contains(result.Data.ResultText, "Thank you for your submission");
            }

            // Single fails the test unless the gateway recorded exactly one submission.
            var submission = _gateway.GetSubmissions().Single();
            Assert.AreEqual("HMRC-PAYE-RTI-FPS", submission.MessageClass);
            Assert.AreEqual(CompanyDatabase.GatewayUser, submission.SenderId);
            Assert.AreEqual("123", submission.TaxOfficeNumber);
            Assert.AreEqual("AB45678", submission.TaxOfficeReference);
            var ns = submission.Document.Name.Namespace;
            Assert.AreEqual("123PA00045678", (string)submission.Document.Descendants(ns + "AORef").Single());
            Assert.AreEqual("24-25", (string)submission.Document.Descendants(ns + "RelatedTaxYear").Single());
            var employees = submission.Document.Descendants(ns + "Employee").ToList();
            // The order matters: CollectionAssert.AreEqual compares position by position, so
            // employees must appear in the order these NINOs are listed.
            CollectionAssert.AreEqual(new[] { "AB123456C", "CE654321A" }, employees.Select(e => (string)e.Descendants(ns + "NINO").Single()).ToArray());
            var payment = employees[0].Descendants(ns + "Payment").Single();
            Assert.AreEqual("M1", (string)payment.Element(ns + "PayFreq"));
            Assert.AreEqual("2024-05-31", (string)payment.Element(ns + "PmtDate"));
            Assert.AreEqual("2", (string)payment.Element(ns + "MonthNo"));
            Assert.AreEqual("2500.00", (string)payment.Element(ns + "TaxablePay"));
            Assert.AreEqual("290.20", (string)payment.Element(ns + "TaxDeductedOrRefunded"));
            // The to-date figure asserted is twice the single month's 2500 at month number 2.
            Assert.AreEqual("5000.00", (string)employees[0].Descendants(ns + "FiguresToDate").Single().Element(ns + "TaxablePay"));

            var submissions = Path.Combine(_company.Root, "Payroll", "Submissions");
            var record = new SubmissionLog(Path.Combine(submissions, "SubmissionDataLog.xml")).Read().Single();
            Assert.AreEqual(SubmissionResult.eSuccess, record.Status);
            Assert.AreEqual(OutgoingFormType.eFPS, record.FormType);
            // The log record is tied to the gateway's submission through the correlation id.
            Assert.AreEqual(submission.CorrelationId, record.CorrelationID);
            Assert.AreEqual(2, record.FormCount);
            Assert.AreEqual("Harbour Lights Ltd", record.CompanyName);
            StringAssert.Contains(record.HMRCMessage, "HMRC has received the HMRC-PAYE-RTI-FPS document");
            // The file the log points to must hold the same document the gateway received.
            Assert.AreEqual(submission.Document.ToString(), XDocument.Load(record.FileName).Root.ToString());
        }

        /// <summary>
        /// The gateway refuses a sign-in that is not its user's: the submission fails with the
        /// gateway's reason, and the log keeps it as failed with the gateway's error.
        /// </summary>
        [TestMethod]
        public void ASubmissionTheGatewayRefusesFailsWithItsReasonAndIsLoggedAsFailed()
        {
            using (var context = _company.Open())
            {
                // Replacing the stored gateway password makes the sign-in differ from the
                // gateway's registered user, so the gateway refuses it.
                context.SgtblSubmissionSettings.Single().Password = "not-the-password";
                context.SaveChanges();
            }

            using (var api = _company.OpenApi())
            {
                var result = api.GetController<IHmrcRtiController>().SubmitFps(PayDay);

                Assert.IsFalse(result.Succeeded);
                Assert.IsFalse(result.Data.Success);
                Assert.IsFalse(result.Data.Disconnected);
                StringAssert.Contains(result.Data.ResultText, "Authentication Failure");
            }

            // A refused sign-in leaves the gateway with no recorded submission, yet a log record
            // is still written.
            Assert.AreEqual(0, _gateway.GetSubmissions().Count);
            var record = new SubmissionLog(Path.Combine(_company.Root, "Payroll", "Submissions", "SubmissionDataLog.xml")).Read().Single();
            Assert.AreEqual(SubmissionResult.eFail, record.Status);
            // The gateway's error number is stored as given, as the only error on the record.
            Assert.AreEqual("1046", record.SubmissionErrors.Single().Number);
        }
    }
}
