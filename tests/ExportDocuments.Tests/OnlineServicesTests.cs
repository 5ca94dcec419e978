/*
 * Exercises the payslip export and timesheet import services end to end: each test seeds a company
 * database, logs in through an SDK session, calls a service, then checks the portal's recorded
 * state and the rows written back. One portal process is shared by the whole class and started
 * once. The company database and its three uuids are recreated for every test. The portal names
 * companies and employments by the uuid without braces and in lower case, so every portal lookup
 * goes through PortalId.
 */
using System;
using System.IO;
using System.Linq;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.Enums;
using ImportTimesheets.AppServices.Interfaces;
using ImportTimesheets.AppServices.Interfaces.DTOs;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API.Interfaces;
using TestSupport;
using UI.Tests;

namespace ExportDocuments.Tests
{
    /// <summary>
    /// The export documents and import timesheets elements loaded by an SDK session over a company
    /// database made from QuaviTia.Payroll.Persistence.Models' model, talking to the ESS portal
    /// stand-in on this machine.
    /// </summary>
    [TestClass]
    public class OnlineServicesTests
    {
        /// <summary>
        /// Static because ClassInitialize and ClassCleanup are static; it outlives each test's
        /// company, and both tests read it to inspect what the services sent.
        /// </summary>
        private static DesktopPortal _portal;

        /// <summary>
        /// Created in CreateCompany and disposed in DeleteCompany, so every test starts from the
        /// same seeded rows.
        /// </summary>
        private CompanyDatabase _company;
        /// <summary>
        /// Held in the braced upper-case form the payroll rows store; PortalId converts it for
        /// portal queries.
        /// </summary>
        private string _companyUuid;
        private string _annUuid;
        private string _bobUuid;

        [ClassInitialize]
        public static void StartPortal(TestContext context)
        {
            // filesAndFolders: true also writes the files and folders address into the desktop
            // settings, pointing it at this same portal.
            _portal = new DesktopPortal(filesAndFolders: true);
        }

        [ClassCleanup]
        public static void StopPortal()
        {
            // Disposing stops the portal and restores the desktop environment variable it changed.
            _portal.Dispose();
        }

        [TestInitialize]
        public void CreateCompany()
        {
            // The "B" format wraps the GUID in braces and the result is upper-cased; PortalId
            // undoes both for portal lookups.
            _companyUuid = Guid.NewGuid().ToString("B").ToUpperInvariant();
            _annUuid = Guid.NewGuid().ToString("B").ToUpperInvariant();
            _bobUuid = Guid.NewGuid().ToString("B").ToUpperInvariant();

            // The callback seeds one company and two employees with references 1 and 2, and the
            // tests address the employees by those references.
            _company = new CompanyDatabase(context =>
            {
                // The timesheet test expects this process date to come back as the employee's
                // timesheet import date.
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, Uuid = _companyUuid, ProcessDate = new DateTime(2024, 5, 31) });
                AddEmployee(context, 1, _annUuid, "Ann", "Quennell", "ann@example.com");
                AddEmployee(context, 2, _bobUuid, "Bob", "Smith", "bob@example.com");
            });
        }

        /// <summary>
        /// Each employee gets details, personal data and a document-hosting row with Upload set and
        /// a login email; the timesheet test reads this hosting row back.
        /// </summary>
        private static void AddEmployee(ModelContext context, int reference, string uuid, string forename, string surname, string email)
        {
            context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
            {
                Reference = reference,
                Uuid = uuid,
                PaymentPeriod = "Monthly",
                Sensitivity = 0,
                SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = reference, Forename = forename, Surname = surname, WorkStartDate = new DateTime(2020, 4, 6) }
            });
            context.SgtblEmployeeDocumentHosting.Add(new SgtblEmployeeDocumentHosting { Reference = reference, Upload = true, Login = email });
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            _company.Dispose();
        }

        /// <summary>
        /// Joins each validation entry's id, description and debug information with "; " so a
        /// failed assertion shows why the service refused; an empty list gives an empty message.
        /// </summary>
        private static string Describe(IResult result)
        {
            return string.Join("; ", result.Validation.Select(v => v.Id + " " + v.Description + ": " + v.DebugInformation));
        }

        /// <summary>
        /// A braced upper-case uuid loses its braces and is lower-cased, the form the portal
        /// returns in its id and employmentId fields.
        /// </summary>
        private string PortalId(string uuid) => uuid.Trim('{', '}').ToLowerInvariant();

        /// <summary>
        /// Uploads payslips for references 1 and 2, then changes the first employee's tax and net
        /// pay and uploads only that one again; the portal must still hold two payslips, the first
        /// with the new figures.
        /// </summary>
        [TestMethod]
        public void CurrentPayslipsOfTwoEmployeesAreUploadedToThePortalAndAChangedOneUploadedAgainUpdatesThePortalsCopy()
        {
            using (var context = _company.Open())
            {
                // Payslip derives national insurance here as 2500.00 - 420.15 - 1800.35 = 279.50.
                context.ViewOnlinePayslips.Add(Payslip(1, _annUuid, "Ann", "Quennell", 2500.00, 420.15, 1800.35));
                context.ViewOnlinePayslips.Add(Payslip(2, _bobUuid, "Bob", "Smith", 1800.00, 210.40, 1400.60));
                context.SaveChanges();
            }

            var companyId = PortalId(_companyUuid);
            using (var api = _company.Login())
            {
                var service = api.Get<IExportDocumentsAppService>();
                // The company and the payslips service are registered on the portal before any
                // upload; .Result blocks until the asynchronous call finishes.
                var registration = service.ServiceStatus.RegisterCompanyAndService(EssServices.Payslips, new ExportDocuments.AppServices.Interfaces.RegisterCompanyDto { companyName = "Test Company", suppressEmails = true }).Result;
                // A null result passes as well as one whose Succeeded is true; the message joins
                // the descriptions, or is empty when there are none.
                Assert.IsTrue(registration == null || registration.Succeeded, string.Join("; ", registration?.Select(v => v.Description) ?? new string[0]));

                // PUBLISHED is the status each portal payslip is expected to carry back.
                var result = service.PayslipsServiceOperations.UploadCurrentPayslips(new UploadDTO { EmployeeReferences = new[] { 1, 2 }, Status = ExportDocumentPublishStatus.PUBLISHED });

                Assert.IsTrue(result.Validation.Succeeded, Describe(result));
                var employments = _portal.Portal.GetEmployments(companyId);
                // Uploading payslips also leaves both employments on the portal, compared in any
                // order.
                CollectionAssert.AreEquivalent(new[] { PortalId(_annUuid), PortalId(_bobUuid) }, employments.Select(e => (string)e["id"]).ToArray());

                // Sorted by surname so index 0 is the first employee and index 1 the second,
                // whatever order the portal returns.
                var payslips = _portal.Portal.GetPayslips(companyId).OrderBy(p => (string)p["surname"]).ToList();
                Assert.AreEqual(2, payslips.Count);
                Assert.AreEqual("Quennell|" + PortalId(_annUuid) + "|2500.00|420.15|1800.35|PUBLISHED", Summary(payslips[0]));
                Assert.AreEqual("Smith|" + PortalId(_bobUuid) + "|1800.00|210.40|1400.60|PUBLISHED", Summary(payslips[1]));
                // The payment lines come from the view row's Payment columns, so the first
                // description is the one Payslip set.
                Assert.AreEqual("Basic pay", (string)payslips[0]["payments"][0]["description"]);

                // The payroll corrects Ann's payslip and it is uploaded again: the payslip the
                // portal already holds (known from the local cache) is updated, not sent twice.
                using (var context = _company.Open())
                {
                    var payslip = context.ViewOnlinePayslips.Single(p => p.Reference == 1);
                    // Tax falls by 20.00 and net pay rises by 20.00, so gross stays 2500.00 and
                    // only these two figures should differ on the portal.
                    payslip.Taxpaid = 400.15;
                    payslip.RndNetPay = 1820.35;
                    context.SaveChanges();
                }

                // Only reference 1 is sent; a count of two afterwards shows the existing portal
                // payslip was updated rather than a third added.
                var again = service.PayslipsServiceOperations.UploadCurrentPayslips(new UploadDTO { EmployeeReferences = new[] { 1 }, Status = ExportDocumentPublishStatus.PUBLISHED });
                Assert.IsTrue(again.Validation.Succeeded, Describe(again));
            }

            // Read after the session is disposed, since the portal keeps its state apart from the
            // SDK session.
            var updated = _portal.Portal.GetPayslips(companyId).OrderBy(p => (string)p["surname"]).ToList();
            Assert.AreEqual(2, updated.Count);
            Assert.AreEqual("Quennell|" + PortalId(_annUuid) + "|2500.00|400.15|1820.35|PUBLISHED", Summary(updated[0]));
        }

        /// <summary>
        /// Seeds two local payment types on employee 1, puts one approved and one submitted
        /// timesheet on the portal, reads and imports the approved hours, then checks the payment
        /// rows, the import date and the mapping row.
        /// </summary>
        [TestMethod]
        public void AnApprovedTimesheetIsImportedAsTheHoursOfTheEmployeesPayment()
        {
            using (var context = _company.Open())
            {
                context.SgtblPaymentType.Add(new SgtblPaymentType { PaymentReference = 1, Description = "Basic Hours", Status = "Local" });
                context.SgtblPaymentType.Add(new SgtblPaymentType { PaymentReference = 2, Description = "Overtime", Status = "Local" });
                // Both payments start at zero hours so the import shows up only in the matched
                // one; Instance orders them for the final check.
                context.SgtblEmployeePayment.Add(new SgtblEmployeePayment { Reference = 1, Instance = 1, PaymentReference = 1, HrsNoCur = 0 });
                context.SgtblEmployeePayment.Add(new SgtblEmployeePayment { Reference = 1, Instance = 2, PaymentReference = 2, HrsNoCur = 0 });
                context.SaveChanges();
            }

            var companyId = PortalId(_companyUuid);
            // Ann's approved timesheet for May, and one she has only submitted, which is not imported.
            _portal.Portal.AddTimesheet(companyId, Timesheet(_annUuid, "APPROVED", new DateTime(2024, 5, 20), 30, 90));
            _portal.Portal.AddTimesheet(companyId, Timesheet(_annUuid, "SUBMITTED", new DateTime(2024, 5, 21), 8, 0));

            using (var api = _company.Login())
            {
                var operations = api.Get<IImportTimesheetsAppService>().ImportTimesheetOperations;

                // The query spans the process month and asks for both employees, but only the
                // first has timesheets.
                var found = operations.GetTimesheetsForEmployees(new EmployeeTimesheetQuery { Start = new DateTime(2024, 5, 1), End = new DateTime(2024, 5, 31), EmployeeReferences = new List<int> { 1, 2 } });

                Assert.IsTrue(found.Validation.Succeeded, Describe(found));
                // Single proves the second employee, who has no timesheet, is left out.
                var ann = found.Data.Employees.Single();
                var basic = ann.Children.Single();
                Assert.AreEqual(1, ann.Reference);
                // The approved record holds 30 hours and 90 minutes, which is 30 + 1.5 = 31.5
                // hours; the submitted timesheet's 8 hours are absent.
                Assert.AreEqual(31.5, basic.TimesheetHours);
                // The service's pay type is matched to the payroll payment of the same name.
                Assert.AreEqual(1, basic.SelectedPayElement.Reference);

                // Execute carries out the import; each payment pairs the payroll payment reference
                // with the service's pay type id and the hours found.
                var imported = operations.ImportTimesheetsForEmployees(CommandOperation.Execute, new ImportTimesheetsDTO
                {
                    ProcessPeriod = found.Data.CurrentProcessDate,
                    Employees = new List<ImportTimesheetsEmployeeDTO>
                    {
                        new ImportTimesheetsEmployeeDTO
                        {
                            EmployeeReference = ann.Reference,
                            Payments = new List<ImportTimesheetsEmployeePaymentDTO>
                            {
                                new ImportTimesheetsEmployeePaymentDTO { PayrollPaymentReference = basic.SelectedPayElement.Reference, ServicePaymentReference = basic.PayTypeId, Hours = basic.TimesheetHours }
                            }
                        }
                    }
                });

                Assert.IsTrue(imported.Validation.Succeeded, Describe(imported));
            }

            using (var context = _company.Open())
            {
                var payments = context.SgtblEmployeePayment.Where(p => p.Reference == 1).OrderBy(p => p.Instance).Select(p => p.HrsNoCur).ToList();
                // Instance 1 (Basic Hours) receives 31.5 while instance 2 (Overtime) stays at 0.
                CollectionAssert.AreEqual(new double?[] { 31.5, 0 }, payments);
                // The hosting row is stamped with the process period passed to the import, which
                // is the company's process date.
                Assert.AreEqual(new DateTime(2024, 5, 31), context.SgtblEmployeeDocumentHosting.Single(h => h.Reference == 1).TimesheetsImportDate);
                var lookup = context.SgtblEmployeeTimesheetMapping.Single();
                // One mapping row links employee 1, the portal pay type id "basic" and payroll
                // payment type 1.
                Assert.AreEqual("1|basic|1", lookup.EmployeeReference + "|" + lookup.TimesheetPayTypeUid + "|" + lookup.PayrollPayTypeReference);
            }
        }

        /// <summary>
        /// Builds a portal timesheet with a fresh id, the employment id in portal form, the date as
        /// yyyy-MM-dd and one "basic" record; hours and minutes are sent separately and the import
        /// adds them together.
        /// </summary>
        private JObject Timesheet(string employeeUuid, string status, DateTime date, double hours, double minutes)
        {
            return new JObject
            {
                ["id"] = Guid.NewGuid().ToString(),
                ["employmentId"] = PortalId(employeeUuid),
                ["timesheetDate"] = date.ToString("yyyy-MM-dd"),
                ["status"] = status,
                ["note"] = "Week of " + date.ToString("d MMMM"),
                ["records"] = new JArray(new JObject { ["payTypeId"] = "basic", ["payTypeName"] = "Basic Hours", ["hours"] = hours, ["mins"] = minutes })
            };
        }

        /// <summary>
        /// Flattens a portal payslip to surname|employmentId|gross|tax|net|status, with money in
        /// two decimals so 1400.6 compares as 1400.60.
        /// </summary>
        private static string Summary(JObject payslip)
        {
            return string.Join("|", (string)payslip["surname"], (string)payslip["employmentId"], ((decimal)payslip["totalGross"]).ToString("0.00"),
                ((decimal)payslip["taxPaid"]).ToString("0.00"), ((decimal)payslip["rndNetPay"]).ToString("0.00"), (string)payslip["status"]);
        }

        /// <summary>
        /// Builds a view row whose single payment line is the whole gross pay at one hour; national
        /// insurance is gross - tax - net, e.g. 1800.00 - 210.40 - 1400.60 = 189.00.
        /// </summary>
        private static ViewOnlinePayslips Payslip(int reference, string uuid, string forename, string surname, double gross, double tax, double net)
        {
            return new ViewOnlinePayslips
            {
                Uuid = uuid,
                Paye = "123/AB456",
                ProcessPeriod = 2,
                Reference = reference,
                Forename = forename,
                Surname = surname,
                Line1 = "1 Low Street",
                Postcode = "NE2 2BB",
                Ni = "AB123456C",
                ProcessDate = new DateTime(2024, 5, 31),
                PayslipUUID = Guid.NewGuid().ToString("B"),
                Taxpaid = tax,
                NationalInsurance = gross - tax - net,
                TaxCode = "1257L",
                PaymentMethod = "BACS",
                PaymentPeriod = "Monthly",
                TotalGross = gross,
                GrossForTax = gross,
                RndNetPay = net,
                PaymentRef = 1,
                PaymentInstance = 1,
                PaymentDescription = "Basic pay",
                PaymentHours = 1,
                PaymentRate = gross,
                PaymentTotal = gross
            };
        }
    }
}
