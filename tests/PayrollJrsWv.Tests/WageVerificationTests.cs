using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Infrastructure.Persistence;
using QuaviTia.Payroll.WageVerification.Presentation;

namespace PayrollJrsWv.Tests
{
    [TestClass]
    public class WageVerificationTests
    {
        private CompanyDatabase _company;
        private AuthService.AuthService _authService;
        private WageVerificationApi.WageVerificationApi _wageVerificationApi;
        private string _settingsFile;

        /// <summary>
        /// The authentication service and the wage verification API stand-ins on this machine, with
        /// the payroll's settings pointing at them.
        /// </summary>
        [TestInitialize]
        public void StartServices()
        {
            _company = new CompanyDatabase();
            var authServiceUri = $"http://127.0.0.1:{FreePort()}/";
            var wageVerificationUri = $"http://127.0.0.1:{FreePort()}/";
            _authService = new AuthService.AuthService(authServiceUri);
            _authService.Start();
            _wageVerificationApi = new WageVerificationApi.WageVerificationApi(wageVerificationUri);
            _wageVerificationApi.Start();

            _settingsFile = Path.Combine(Path.GetDirectoryName(typeof(PayrollSettings).Assembly.Location), PayrollSettings.FileName);
            File.WriteAllText(_settingsFile, new JObject
            {
                ["WageVerification"] = new JObject
                {
                    ["BaseApiPath"] = wageVerificationUri.TrimEnd('/'),
                    ["AuthServiceApiPath"] = authServiceUri.TrimEnd('/'),
                    ["TokenServiceApiPath"] = authServiceUri.TrimEnd('/')
                }
            }.ToString());
        }

        [TestCleanup]
        public void StopServices()
        {
            File.Delete(_settingsFile);
            _wageVerificationApi.Dispose();
            _authService.Dispose();
            _company.Dispose();
        }

        /// <summary>
        /// The user signs the company up (the captcha page's pending organisation stands for the
        /// browser), the company is registered for wage verification and consent is given: the
        /// authentication service holds the organisation and the company, the wage verification
        /// service the company taking the service, and the company's consent reads as given.
        /// </summary>
        [TestMethod]
        public void ACompanySignedUpIsRegisteredForWageVerificationWithConsentGiven()
        {
            using (var api = _company.OpenApi())
            {
                var organisationId = Register(api);

                Assert.AreEqual(WageVerificationConsentType.Given, api.GetController<IWageVerificationController>().GetConsentStatus().Data);
                var companies = _authService.GetCompanies(organisationId);
                Assert.AreEqual(_company.CompanyUuid.ToString("B").ToUpperInvariant(), (string)companies.Single()["externalId"]);

                var registered = _wageVerificationApi.GetCompany(_company.CompanyUuid.ToString("D"));
                Assert.AreEqual("Harbour Lights Ltd", (string)registered["name"]);
                Assert.AreEqual("WAGE_VERIFICATION", (string)registered["services"].Single());
                Assert.AreEqual(false, (bool)_wageVerificationApi.GetSetting(_company.CompanyUuid.ToString("D"))["wvOptOut"]);
            }
        }

        /// <summary>
        /// After registration, the opted-in employee is sent to the service and the upload sends
        /// the pay period the payroll updated last month: the service holds the period's payroll
        /// record with its figures and lines, and the period is recorded as sent.
        /// </summary>
        [TestMethod]
        public void AnUploadSendsThePeriodsPaidSinceConsentAndRecordsThemAsSent()
        {
            var (employeeUuid, periodStart, periodEnd) = AddEmployeePaidLastMonth();

            using (var api = _company.OpenApi())
            {
                Register(api);
                var controller = api.GetController<IWageVerificationController>();
                Assert.IsTrue(controller.UpdateWageVerificationEmployeesAsync().Result.Succeeded);

                var upload = controller.UploadAllDataAsync(DateTime.Today).Result;

                Assert.IsTrue(upload.Succeeded, string.Join("; ", upload.Messages));
            }

            var companyId = _company.CompanyUuid.ToString("D");
            var employmentId = employeeUuid.ToString("D");
            Assert.AreEqual("Ann", (string)_wageVerificationApi.GetEmployments(companyId).Single()["firstName"]);
            var payroll = _wageVerificationApi.GetPayrolls(companyId, employmentId).Single();
            Assert.AreEqual(periodStart, (DateTime)payroll["periodStart"]);
            Assert.AreEqual(2500m, (decimal)payroll["grossEarnings"]);
            Assert.AreEqual(291.6m, (decimal)payroll["taxDeduction"]);
            Assert.AreEqual(2050m, (decimal)payroll["netEarnings"]);
            Assert.AreEqual("MONTHLY", (string)payroll["payFrequency"]);
            Assert.AreEqual("Salary", (string)payroll["payments"].Single()["description"]);

            var watermarks = new WageVerificationWatermarkRepository(new LiteDbConnector());
            watermarks.Open(Path.Combine(_company.DataFolder, "WageVerification"));
            try
            {
                var sent = watermarks.GetEmployeePeriods().Single();
                Assert.AreEqual((string)payroll["id"], sent.Uuid);
                Assert.AreEqual(periodEnd, sent.PeriodEnd);
            }
            finally
            {
                watermarks.Close();
            }
        }

        /// <summary>
        /// An employee the service does not know yet is created there by the upload.
        /// </summary>
        [TestMethod]
        public void AnUploadCreatesAnEmployeeNewToTheService()
        {
            AddEmployeePaidLastMonth();

            using (var api = _company.OpenApi())
            {
                Register(api);

                var upload = api.GetController<IWageVerificationController>().UploadAllDataAsync(DateTime.Today).Result;

                Assert.IsTrue(upload.Succeeded, string.Join("; ", upload.Messages));
            }

            Assert.AreEqual("Ann", (string)_wageVerificationApi.GetEmployments(_company.CompanyUuid.ToString("D")).Single()["firstName"]);
        }

        /// <summary>
        /// Consent withdrawn after registration is recorded as revoked, and the service is told the
        /// company has opted out.
        /// </summary>
        [TestMethod]
        public void RevokedConsentOptsTheCompanyOutOfTheService()
        {
            using (var api = _company.OpenApi())
            {
                Register(api);
                var controller = api.GetController<IWageVerificationController>();

                var revoked = controller.RevokeConsentStatusAsync().Result;

                Assert.IsTrue(revoked.Succeeded, string.Join("; ", revoked.Messages));
                Assert.AreEqual(WageVerificationConsentType.Revoked, controller.GetConsentStatus().Data);
            }

            Assert.AreEqual(true, (bool)_wageVerificationApi.GetSetting(_company.CompanyUuid.ToString("D"))["wvOptOut"]);
        }

        /// <summary>
        /// The payload of an employee's pay period, as it would be sent, comes through the
        /// controller with a salary sacrifice deduction moved among the payments as a negative
        /// amount.
        /// </summary>
        [TestMethod]
        public void APeriodsPayloadCarriesItsSalarySacrificeAmongThePaymentsAsANegativeAmount()
        {
            var (_, periodStart, periodEnd) = AddEmployeePaidLastMonth();
            _company.Change(context => context.SgtblDeductionHistory.Add(new SgtblDeductionHistory
            {
                HistoryRef = "H1", Instance = 1, Reference = 1, DeductionReference = 4, ProcessDate = periodEnd, Status = "A",
                Description = "Pension (salary sacrifice)", AmtTotal = 125, SalarySacrifice = true
            }));

            using (var api = _company.OpenApi())
            {
                var payload = api.GetController<IWageVerificationController>().GetWageVerificationPayload(new List<int> { 1 }, periodStart, periodEnd);

                Assert.IsTrue(payload.Succeeded, string.Join("; ", payload.Messages));
                var period = payload.Data.Single();
                Assert.AreEqual(2500m, period.GrossEarnings);
                Assert.AreEqual(0, period.Deductions.Count);
                CollectionAssert.AreEqual(new[] { "Salary", "Pension (salary sacrifice)" }, period.Payments.Select(p => p.Description).ToArray());
                Assert.AreEqual(-125m, period.Payments[1].Total);
            }
        }

        /// <summary>
        /// The upload tool, started for a process date, uploads in a process of its own: the
        /// service gets last month's payroll record and the tool records the period as sent.
        /// </summary>
        [TestMethod]
        public void TheUploadToolUploadsInAProcessOfItsOwn()
        {
            var (employeeUuid, _, periodEnd) = AddEmployeePaidLastMonth();

            using (var api = _company.OpenApi())
            {
                Register(api);
                var controller = api.GetController<IWageVerificationController>();
                Assert.IsTrue(controller.UpdateWageVerificationEmployeesAsync().Result.Succeeded);

                var started = controller.InvokeUploadTool(DateTime.Today);

                Assert.IsTrue(started.Succeeded, string.Join("; ", started.Messages));
            }

            // The tool removes its configuration once it has finished.
            var configuration = Path.Combine(_company.DataFolder, "WageVerification", InvokeUploadToolHandler.ConfigurationFileName);
            for (var wait = Stopwatch.StartNew(); File.Exists(configuration) && wait.Elapsed < TimeSpan.FromMinutes(2);)
            {
                Thread.Sleep(500);
            }

            Assert.IsFalse(File.Exists(configuration), "The upload tool did not finish.");
            var watermarks = new WageVerificationWatermarkRepository(new LiteDbConnector());
            watermarks.Open(Path.Combine(_company.DataFolder, "WageVerification"));
            var sent = watermarks.GetEmployeePeriods().SingleOrDefault();
            watermarks.Close();
            Assert.IsNotNull(sent, "The upload tool recorded no period as sent.");
            Assert.AreEqual(periodEnd, sent.PeriodEnd);
            var payroll = _wageVerificationApi.GetPayrolls(_company.CompanyUuid.ToString("D"), employeeUuid.ToString("D")).Single();
            Assert.AreEqual(sent.Uuid, (string)payroll["id"]);
            Assert.AreEqual(2500m, (decimal)payroll["grossEarnings"]);
        }

        /// <summary>
        /// An employee opted in to wage verification, paid monthly, whose pay for last month the
        /// payroll has updated: a salary of 2500 with tax and NI taken off.
        /// </summary>
        private (Guid EmployeeUuid, DateTime PeriodStart, DateTime PeriodEnd) AddEmployeePaidLastMonth()
        {
            var employeeUuid = Guid.NewGuid();
            var periodStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            var periodEnd = periodStart.AddMonths(1).AddDays(-1);
            _company.Change(context =>
            {
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 1,
                    Uuid = employeeUuid.ToString("B").ToUpperInvariant(),
                    PaymentPeriod = "Monthly",
                    PaymentMethod = "BACS",
                    Nicat = "A",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 1, Forename = "Ann", Surname = "Smith", Ninumber = "AB123456C", WorkStartDate = new DateTime(2015, 4, 6) },
                    SgtblEmployeeDocumentHosting = new SgtblEmployeeDocumentHosting { Reference = 1, WageVerificationStatus = true }
                });
                context.SgtblUpdateStatus.Add(new SgtblUpdateStatus
                {
                    Reference = 1,
                    PeriodStart = periodStart,
                    PeriodEnd = periodEnd,
                    HistoryRef = "H1",
                    ProcessDate = periodEnd,
                    PaymentPeriod = "Monthly",
                    PaymentMethod = "BACS",
                    SystemDate = periodEnd,
                    SgtblPayValuesHistory = new SgtblPayValuesHistory { HistoryRef = "H1", Reference = 1, ProcessDate = periodEnd, TotalGross = 2500, GrossForTax = 2500, TaxPaid = 291.6, EmployeeNic = 158.4, RndNetPay = 2050, TaxCode = "1257L" }
                });
                context.SgtblPaymentHistory.Add(new SgtblPaymentHistory { HistoryRef = "H1", Status = "A", Instance = 1, Reference = 1, PaymentReference = 1, ProcessDate = periodEnd, Description = "Salary", AmtTotal = 2500, TaxFlag = true, Nicflag = true });
            });


            return (employeeUuid, periodStart, periodEnd);
        }

        /// <summary>
        /// Signs the company up with the authentication service, registers it for wage verification
        /// and gives consent, as the registration screen does; gives the organisation's id.
        /// </summary>
        private string Register(IPayrollApi api)
        {
            var authController = api.GetController<IAuthServiceController>();
            var captcha = authController.GetSTSCaptchaUrl(CompanyDatabase.AccountNumber, CompanyDatabase.SerialNumber);
            Assert.IsTrue(captcha.Succeeded, string.Join("; ", captcha.Messages));

            string pendingOrganisation;
            using (var browser = new WebClient())
            {
                pendingOrganisation = (string)JObject.Parse(browser.DownloadString(captcha.Data))["t2"];
            }

            var signedUp = authController.RegisterOrganisationAsync(pendingOrganisation, CompanyDatabase.AccountNumber, _company.CompanyUuid.ToString("B").ToUpperInvariant()).Result;
            Assert.IsTrue(signedUp.Succeeded, string.Join("; ", signedUp.Messages));

            var controller = api.GetController<IWageVerificationController>();
            var registered = controller.RegisterCompanyForWageVerificationAsync().Result;
            Assert.IsTrue(registered.Succeeded, string.Join("; ", registered.Messages));
            Assert.IsTrue(controller.SetConsentStatus(WageVerificationConsentType.All).Succeeded);

            return authController.GetWatermarkCompany().Data.STSOrganisationId;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
