/*
 * Builds a temporary company with one monthly employee who has timesheets enabled, logs in through
 * the SDK, registers the company for the timesheets service and posts two timesheets to the
 * portal. It then drives ImportTimesheetsViewModel to fetch May's timesheets and checks the rows
 * it builds. The Timesheet and Record helpers shape the JSON the portal stores, and every UUID
 * passes through PortalId so it matches the portal's keys. Registration comes before the
 * timesheets are added, and the dialog service is registered before Initialise and removed
 * afterwards.
 */
using System;
using System.Linq;
using Common.UI.Services;
using Druid.MVVM.WPF.Services;
using ExportDocuments.AppServices.Interfaces;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using ImportTimesheets.AppServices.Interfaces;
using ImportTimesheets.UI;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using QuaviTia.Payroll.Persistence.Models;

namespace UI.Tests
{
    /// <summary>
    /// The import timesheets screens (QuaviTia.ZALVADOR.Modules.ImportTimesheets.UI) over the
    /// import timesheets service of an SDK session, which reads the timesheets employees entered on
    /// the ESS portal stand-in.
    /// </summary>
    [TestClass]
    public class TimesheetsScreenTests
    {
        [TestMethod]
        public void ImportTimesheetsShowsAnEmployeesApprovedHoursByPayTypeUntilEachIsMatchedToAPayElement()
        {
            // The braced, upper-case "B" form is the payroll's; PortalId strips the braces and
            // lower-cases it, so the same value keys the company on the portal.
            var companyUuid = Guid.NewGuid().ToString("B").ToUpperInvariant();
            var annUuid = Guid.NewGuid().ToString("B").ToUpperInvariant();
            using (var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, Uuid = companyUuid, ProcessDate = new DateTime(2024, 5, 31) });
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 1,
                    Uuid = annUuid,
                    PaymentPeriod = "Monthly",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 1, Forename = "Ann", Surname = "Quennell", WorkStartDate = new DateTime(2020, 4, 6) }
                });
                // This row shares Reference 1 with the employee details above, which links the
                // hosting settings to that employee.
                context.SgtblEmployeeDocumentHosting.Add(new SgtblEmployeeDocumentHosting { Reference = 1, Upload = true, Login = "ann@example.com", EnableTimesheets = true });
            }))
            using (var api = company.Login())
            {
                // Result blocks until registration finishes, so the portal knows the company
                // before any timesheet is added.
                var registration = api.Get<IExportDocumentsAppService>().ServiceStatus
                    .RegisterCompanyAndService(EssServices.Timesheets, new ExportDocuments.AppServices.Interfaces.RegisterCompanyDto { companyName = "Test Company", suppressEmails = true }).Result;
                // The assertion passes on a null result or a success; on failure its message joins
                // each returned Description.
                Assert.IsTrue(registration == null || registration.Succeeded, string.Join("; ", registration?.Select(v => v.Description) ?? new string[0]));

                // Ann's approved timesheet for a day in May, and a draft one the import leaves out.
                OnlineServices.Portal.AddTimesheet(OnlineServices.PortalId(companyUuid), Timesheet(annUuid, "2024-05-20", "APPROVED", "Covered a late shift",
                    Record("basic", "Basic hours", 7, 30), Record("overtime", "Overtime", 1, 30)));
                // This draft's 8 hours must not appear: the expected total of 9 comes only from
                // the approved 7:30 plus 1:30.
                OnlineServices.Portal.AddTimesheet(OnlineServices.PortalId(companyUuid), Timesheet(annUuid, "2024-05-21", "DRAFT", null,
                    Record("basic", "Basic hours", 8, 0)));

                // The screen shows its messages through the module's (process-wide) container.
                var dialogs = new CountingDialogService();
                ServiceContainer.Instance.RegisterInstance<IDialogService>(dialogs);
                // The same counting service goes to the constructor and the container, so messages
                // are counted whichever route the screen takes.
                var viewModel = new ImportTimesheetsViewModel(null, api.Get<IImportTimesheetsAppService>(), dialogs, new Messenger());
                try
                {
                    viewModel.Initialise(null);
                    viewModel.DateFrom = new DateTime(2024, 5, 1);
                    viewModel.DateTo = new DateTime(2024, 5, 31);

                    // The command fetches in the background, so the test polls for AllItems; if a
                    // minute passes first, AllItems stays null and Single below fails rather than
                    // the test hanging.
                    viewModel.GetTimesheetsCommand.Execute(null);
                    OnlineServices.WaitUntil(() => viewModel.AllItems != null);
                }
                finally
                {
                    // This sits in finally so the registration is removed even when Initialise,
                    // the command or the wait throws.
                    SimpleIoc.Default.Unregister<IDialogService>();
                }

                Assert.AreEqual(0, dialogs.Messages);
                var ann = viewModel.AllItems.Single();
                // Trim lets the note match even if it comes back with surrounding whitespace.
                Assert.AreEqual("1|Ann|Quennell|9|Covered a late shift", $"{ann.Reference}|{ann.Forename}|{ann.Surname}|{ann.TotalHours}|{ann.Note.Trim()}");
                // Minutes become fractions of an hour: 7 h 30 min is 7.5 and 1 h 30 min is 1.5.
                // Ordering by PayType fixes "Basic hours" before "Overtime".
                CollectionAssert.AreEqual(new[] { "Basic hours|7.5|unmatched", "Overtime|1.5|unmatched" },
                    ann.PayEntries.OrderBy(p => p.PayType).Select(p => $"{p.PayType}|{p.TimesheetHours}|{(p.SelectedPayElement == null ? "unmatched" : p.SelectedPayElement.Name)}").ToArray());
                Assert.IsTrue(ann.IsSelected);
                Assert.AreEqual(1, viewModel.Employees);
                Assert.AreEqual(9, viewModel.TotalHours);
                // The pay types have no pay element yet, so nothing can be imported.
                Assert.IsFalse(viewModel.IsValid);
            }
        }

        /// <summary>
        /// A null note is stored as a JSON null, and each record becomes one element of the records
        /// array.
        /// </summary>
        private static JObject Timesheet(string employeeUuid, string date, string status, string note, params JObject[] records)
        {
            return new JObject
            {
                ["id"] = Guid.NewGuid().ToString(),
                ["employmentId"] = OnlineServices.PortalId(employeeUuid),
                ["timesheetDate"] = date,
                ["status"] = status,
                ["note"] = note,
                ["records"] = new JArray(records.Cast<object>().ToArray())
            };
        }

        /// <summary>
        /// The portal's field names are kept as they stand, including "mins".
        /// </summary>
        private static JObject Record(string payTypeId, string payTypeName, int hours, int minutes)
        {
            return new JObject { ["payTypeId"] = payTypeId, ["payTypeName"] = payTypeName, ["hours"] = hours, ["mins"] = minutes };
        }
    }
}
