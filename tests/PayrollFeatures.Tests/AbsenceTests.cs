using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using QuaviTia.Payroll.Absence.Application.Types;
using QuaviTia.Payroll.Absence.Presentation;

namespace PayrollFeatures.Tests
{
    /// <summary>
    /// Absence requests: an absence an employee requested on the ESS portal stand-in is fetched into
    /// the import cache, imported into payroll, read back as a notification and approved on the
    /// portal, through the absence controllers as the payroll API hands them out.
    /// </summary>
    [TestClass]
    public class AbsenceTests
    {
        /// <summary>
        /// The same bearer token string is passed to every portal call.
        /// </summary>
        private const string Token = "Bearer signed-in";

        private CompanyDatabase _company;

        [TestInitialize]
        public void CreateCompany()
        {
            // A new company per test keeps its employee and cached absences apart from other
            // tests.
            _company = new CompanyDatabase();
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            _company.Dispose();
        }

        [TestMethod]
        public void An_absence_requested_on_the_portal_is_imported_into_payroll_and_approved_there()
        {
            var absenceId = Guid.NewGuid();
            // The external HR id of 42 is checked later on the notification, showing it is carried
            // through the import.
            Portal.Instance.AddEmployeeAbsence(_company.CompanyId, new JObject
            {
                ["id"] = absenceId.ToString("D"),
                ["employmentId"] = _company.EmployeeUuid.ToString("D"),
                ["externalHrAbsenceId"] = 42,
                ["absenceType"] = "Holiday",
                ["paid"] = true,
                ["requestType"] = "Days",
                ["units"] = "Days",
                ["requestedAmount"] = 2,
                ["startDate"] = "2024-06-03T00:00:00",
                ["endDate"] = "2024-06-04T00:00:00",
                ["created"] = "2024-05-20T09:00:00",
                ["status"] = "PENDING"
            });

            using (var api = _company.OpenApi())
            {
                var import = api.GetController<IImportAbsenceController>();
                // The request asks for SUBMITTED absences within a window, yet the portal holds
                // this one as PENDING. Count showing 1 means it was fetched and cached all the
                // same.
                var fetched = import.GetAndCacheEmployeeAbsencesFromServiceAsync(Token, new List<EmployeeAbsenceStatus> { EmployeeAbsenceStatus.SUBMITTED },
                    new DateTime(2024, 5, 1), new DateTime(2024, 5, 31)).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));
                Assert.AreEqual(1, import.Count().Data);

                var cached = import.Get();
                Assert.IsTrue(cached.Succeeded, string.Join("; ", cached.Messages));
                var absence = cached.Data.Single();
                Assert.AreEqual(absenceId, absence.CacheEmployeeAbsence.Id);
                Assert.AreEqual("Quennell", absence.PayrollEmployee.Surname);
                // Any validation errors are joined into the assertion text, so a failed check
                // shows why.
                Assert.IsTrue(absence.ValidationResults.IsValid, string.Join("; ", absence.ValidationResults.Errors));

                var imported = import.ImportAbsencesToPayrollAsync(new[] { absence.CacheEmployeeAbsence }).Result;
                Assert.IsTrue(imported.Succeeded, string.Join("; ", imported.Messages));
                Assert.AreEqual(absenceId, imported.Data.Single().Id);

                // Notifications are looked up by the company's employee, which shows the imported
                // absence is linked to the payroll record.
                var notifications = api.GetController<IAbsenceNotificationController>().GetAsync(CompanyDatabase.Employee).Result;
                Assert.IsTrue(notifications.Succeeded, string.Join("; ", notifications.Messages));
                var notification = notifications.Data.Single();
                Assert.AreEqual(absenceId, notification.Id);
                Assert.AreEqual(42, notification.ExternalHrAbsenceId);
                Assert.AreEqual(new DateTime(2024, 6, 3), notification.StartDate);
                Assert.AreEqual("Ann", notification.Forename);

                // Sending ACCEPTED through the controller leaves the portal holding the absence as
                // APPROVED, as the asserts after the block check.
                var approved = import.UpdateAbsenceStatusInServiceAsync(Token, new[] { absence.CacheEmployeeAbsence }, EmployeeAbsenceStatus.ACCEPTED).Result;
                Assert.IsTrue(approved.Succeeded, string.Join("; ", approved.Messages));
            }

            var held = Portal.Instance.GetEmployeeAbsences(_company.CompanyId).Single();
            Assert.AreEqual(absenceId.ToString("D"), (string)held["id"]);
            Assert.AreEqual("APPROVED", (string)held["status"]);
        }

        /// <summary>The landing screen asks for All: absences of every status are cached.</summary>
        [TestMethod]
        public void Asking_for_all_absences_caches_them_whatever_their_status()
        {
            // One absence is seeded per status, so a fetch that filtered by status would cache
            // fewer than two.
            foreach (var status in new[] { "PENDING", "APPROVED" })
            {
                Portal.Instance.AddEmployeeAbsence(_company.CompanyId, new JObject
                {
                    ["id"] = Guid.NewGuid().ToString("D"),
                    ["employmentId"] = _company.EmployeeUuid.ToString("D"),
                    ["absenceType"] = "Holiday",
                    ["startDate"] = "2024-06-03T00:00:00",
                    ["endDate"] = "2024-06-03T00:00:00",
                    ["created"] = "2024-05-20T09:00:00",
                    ["status"] = status
                });
            }

            using (var api = _company.OpenApi())
            {
                var import = api.GetController<IImportAbsenceController>();
                // This overload takes no date window. Asking for All must bring back both seeded
                // absences.
                var fetched = import.GetAndCacheEmployeeAbsencesFromServiceAsync(Token, new List<EmployeeAbsenceStatus> { EmployeeAbsenceStatus.All }).Result;
                Assert.IsTrue(fetched.Succeeded, string.Join("; ", fetched.Messages));
                Assert.AreEqual(2, import.Count().Data);
            }
        }
    }
}
