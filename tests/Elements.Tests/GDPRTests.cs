/*
 * Runs the GDPR element's employee searches over a temporary company database with company details
 * and two employees: one who left in 2017 and one who started in 2019. Each search follows the
 * same call order: Start returns a task, Check is polled through WaitWhile until the state is no
 * longer Running, then Finish returns the results. Rows that a test adds itself are saved through
 * Open before Login, so the session can read them. Results are flattened into
 * "Area|Column|ActualResult" or "RecordType|Reference|Details" strings so that each whole result
 * set is compared at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GDPR.AppServices.Interfaces;
using GDPR.AppServices.Interfaces.DTOs;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using UI.Tests;

namespace Elements.Tests
{
    /// <summary>
    /// The GDPR element loaded by an SDK session over a company database made from
    /// QuaviTia.Payroll.Persistence.Models' model, with employees written by the test.
    /// </summary>
    [TestClass]
    public class GDPRTests
    {
        /// <summary>
        /// Created fresh for each test and disposed in cleanup, so no test sees another's rows or
        /// files.
        /// </summary>
        private CompanyDatabase _company;

        [TestInitialize]
        public void CreateCompany()
        {
            _company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1 });
                // Ann left on 2017-03-31, before the 2018-04-06 cut-off used in the retention
                // test; Bob started on 2019-04-06, after it, and has no end date.
                AddEmployee(context, 1, "Ann", "Quennell", new DateTime(2015, 4, 6), new DateTime(2017, 3, 31));
                AddEmployee(context, 2, "Bob", "Smith", new DateTime(2019, 4, 6), null);
            });
        }

        private static void AddEmployee(ModelContext context, int reference, string forename, string surname, DateTime started, DateTime? left)
        {
            context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
            {
                Reference = reference,
                Uuid = Guid.NewGuid().ToString("B"),
                PaymentPeriod = "Monthly",
                Sensitivity = 0,
                SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = reference, Forename = forename, Surname = surname, WorkStartDate = started, WorkEndDate = left }
            });
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            _company.Dispose();
        }

        private static void WaitWhile(Func<bool> running)
        {
            // Polling is capped at one minute; if the task is still running then, Finish is called
            // anyway and its validation result shows the failure.
            var until = DateTime.Now.AddMinutes(1);
            while (running() && DateTime.Now < until)
                Thread.Sleep(50);
        }

        [TestMethod]
        public void AnAdHocSearchFindsTheEmployeeByNameAndFullName()
        {
            using (var api = _company.Login())
            {
                var operations = api.Get<IGDPRAppService>().EmployeeOperations;

                var task = operations.StartAdHocRequestSearch(new AdHocRequestDTO { SearchStrings = new List<string> { "quennell", "Ann Quennell" } }).Data;
                WaitWhile(() => operations.CheckAdHocRequestSearch(task).Data.State == AdHocRequestTaskState.Running);
                var response = operations.FinishAdHocRequestSearch(task);

                // The failure message lists every validation entry's description and debug
                // information.
                Assert.IsTrue(response.Validation.Succeeded, string.Join("; ", response.Validation.Select(v => v.Description + ": " + v.DebugInformation)));
                var bySurname = response.Data.Results["quennell"];
                // The lower-case search string is expected to match the stored "Quennell", and
                // results are keyed by the search string exactly as it was given.
                Assert.AreEqual("Employee Record 1|Surname|Quennell", string.Join(";", bySurname.Select(r => r.Area + "|" + r.Column + "|" + r.ActualResult)));
                // The full name is matched as a whole (forename and surname), not as a part of a field.
                var byFullName = response.Data.Results["Ann Quennell"];
                Assert.AreEqual("Employee Record 1|Full Name|Ann Quennell", string.Join(";", byFullName.Select(r => r.Area + "|" + r.Column + "|" + r.ActualResult)));
            }
        }

        [TestMethod]
        public void AnAdHocSearchFindsAP38AEmployeeByFullName()
        {
            using (var db = _company.Open())
            {
                // Reference 3 is used by neither employee, so the only possible match is the P38A
                // row.
                db.SgtblP38Aemployees.Add(new SgtblP38Aemployees { Reference = 3, EndOfTaxYear = new DateTime(2018, 4, 5), Forename = "Cath", Surname = "Dunn" });
                db.SaveChanges();
            }

            using (var api = _company.Login())
            {
                var operations = api.Get<IGDPRAppService>().EmployeeOperations;

                var task = operations.StartAdHocRequestSearch(new AdHocRequestDTO { SearchStrings = new List<string> { "Cath Dunn" } }).Data;
                WaitWhile(() => operations.CheckAdHocRequestSearch(task).Data.State == AdHocRequestTaskState.Running);
                var response = operations.FinishAdHocRequestSearch(task);

                Assert.IsTrue(response.Validation.Succeeded, string.Join("; ", response.Validation.Select(v => v.Description + ": " + v.DebugInformation)));
                var found = response.Data.Results["Cath Dunn"];
                // The area is reported as "P38A Employees" with the row's reference, not as an
                // employee record.
                Assert.AreEqual("P38A Employees 3|Full Name|Cath Dunn", string.Join(";", found.Select(r => r.Area + "|" + r.Column + "|" + r.ActualResult)));
            }
        }

        [TestMethod]
        public void ARetentionCheckListsRecordsAndDocumentsOlderThanTheCutOffDate()
        {
            // Employee 2 started after the cut-off but has a document last written before it.
            var documents = Path.Combine(_company.DataFolder, "DOCUMENTS", "EMPLOYEE", "2");
            // Documents are looked up under DataFolder/DOCUMENTS/EMPLOYEE/<reference>.
            Directory.CreateDirectory(documents);
            var document = Path.Combine(documents, "contract.pdf");
            File.WriteAllText(document, "contract");
            // A last write on 2018-01-31 falls before the 2018-04-06 cut-off, so Bob's documents
            // are expected to be flagged even though his record is newer.
            File.SetLastWriteTime(document, new DateTime(2018, 1, 31));

            using (var api = _company.Login())
            {
                var operations = api.Get<IGDPRAppService>().EmployeeOperations;

                var task = operations.StartDataCheckSearch(new DateTime(2018, 4, 6)).Data;
                WaitWhile(() => operations.CheckDataCheckSearch(task).Data.State == DataCheckTaskState.Running);
                var response = operations.FinishDataCheckSearch(task);

                Assert.IsTrue(response.Validation.Succeeded, string.Join("; ", response.Validation.Select(v => v.Description + ": " + v.DebugInformation)));
                // Sorting by RecordType makes the comparison independent of the order the search
                // returns rows in: "Employee Documents", then "Employee Record", then "Update
                // Status".
                var found = response.Data.OrderBy(r => r.RecordType).Select(r => r.RecordType + "|" + r.Reference + "|" + r.Details);
                CollectionAssert.AreEqual(new[]
                {
                    "Employee Documents|2|There are documents for this employee that have not been updated since the threshold date",
                    "Employee Record|1|Employee is no longer employed",
                    // Neither has processing history: only the one who started before the cut-off is listed.
                    "Update Status|1|Employee has no processing history"
                }, found.ToArray());
            }
        }
    }
}
