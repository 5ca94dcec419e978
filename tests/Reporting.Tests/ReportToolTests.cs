/*
 * Tests of the report tools against .report files saved with ReportFile.SaveToFile into a fresh
 * temporary folder per test. The flag-editor tests start RepFlag.exe under mono with the folder as
 * its working directory and assert on its standard output and on the file it leaves. The
 * comparison tests create a SQLite database, register it in DataSourceRegistry.Current under a
 * fixed name, and run SilentRunner over a folder of reports against benchmark results. They remove
 * the registration in finally so no failing assertion leaves the name registered. The last two
 * tests call ReportComparsionRunHelper directly on hand-written result XML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CompareReports;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;
using Microsoft.Data.Sqlite;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Query.Engine;
using Sage.Query.Engine.DataProvider.Sqlite;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace Reporting.Tests
{
    /// <summary>
    /// The report tools on .report files written by the engine's own writer: the flag editor
    /// (RepFlag) run as a program, and the report verifier and comparer (CompareReportsRunner).
    /// </summary>
    [TestClass]
    public class ReportToolTests
    {
        /// <summary>
        /// Per-test working folder, created before each test and deleted with its contents
        /// afterwards.
        /// </summary>
        private string _folder;

        [TestInitialize]
        public void CreateFolder()
        {
            _folder = Path.Combine(Path.GetTempPath(), "report-tools-" + Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
        }

        [TestCleanup]
        public void DeleteFolder() => Directory.Delete(_folder, true);

        /// <summary>
        /// Builds the smallest useful report: one page, one detail section, and one variable Name
        /// bound to Customers.Name. DataObject "Customers" matches the table that the comparison
        /// tests create.
        /// </summary>
        private static IReport CustomersReport(string dataProvider)
        {
            var report = new Report { Name = "Customers", DataProvider = dataProvider, DataObject = "Customers" };
            var page = new Page();
            report.Pages.Add(page);
            var detail = new DetailSection();
            page.Sections.Add(detail);
            detail.Elements.Add(new Variable { Name = "Name", Expression = "Customers.Name" });
            return report;
        }

        /// <summary>
        /// Runs RepFlag.exe in the folder, as the README says, and returns what it writes.
        /// </summary>
        private string RunRepFlag(string arguments)
        {
            // The executable is expected next to the test assembly, and its path is quoted so
            // spaces in that directory survive. The working directory is the test folder, so
            // relative file names in the arguments resolve there.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RepFlag.exe") + "\" " + arguments)
            {
                WorkingDirectory = _folder,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(start))
            {
                // Reading all output before WaitForExit avoids a hang when the child fills the
                // pipe and blocks waiting for a reader.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [TestMethod]
        public void FlagEditorSetsTheFixedFlagAndASecondRunShowsIt()
        {
            ReportFile.SaveToFile(CustomersReport("Sales"), Path.Combine(_folder, "Customers.report"));

            // The first run sets the fixed flag with +f. The second run only shows the flags with
            // /d, and its trimmed line is compared exactly.
            RunRepFlag("Customers.report +f");
            string shown = RunRepFlag("Customers.report /d");

            Assert.AreEqual(" f     0x0 Customers.report", shown.Trim('\r', '\n'));
            // Reloading the file checks that the flags hold Fixed and nothing else.
            Assert.AreEqual(ReportFlags.Fixed, ReportFile.LoadFile(Path.Combine(_folder, "Customers.report")).Flags);
        }

        [TestMethod]
        public void FlagEditorLeavesAFileThatIsNotAReportAlone()
        {
            string notes = Path.Combine(_folder, "Notes.report");
            // The text has no report header, and the test expects RepFlag to print nothing and
            // leave the content byte for byte unchanged.
            File.WriteAllText(notes, "These are notes, not a report: no header, no body.");

            string shown = RunRepFlag("Notes.report +f /d");

            Assert.AreEqual(string.Empty, shown);
            Assert.AreEqual("These are notes, not a report: no header, no body.", File.ReadAllText(notes));
        }

        [TestMethod]
        public void CompareReportsRunsEachReportAndComparesItsResultsWithTheBenchmark()
        {
            // root holds the reports and receives the results, bench holds the benchmark files,
            // and database is the SQLite file the report reads.
            string root = Path.Combine(_folder, "reports"), bench = Path.Combine(_folder, "bench"), database = Path.Combine(_folder, "sales.db");
            Directory.CreateDirectory(root);
            Directory.CreateDirectory(bench);
            SQLitePCL.Batteries_V2.Init();
            using (var connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE Customers (Name TEXT); INSERT INTO Customers VALUES ('Acme'), ('Bell');";
                    command.ExecuteNonQuery();
                }
            }

            const string dataSource = "CompareReportsSales";
            // Clears any entry of the same name, for example one left by an interrupted run,
            // before adding.
            if (Array.IndexOf(DataSourceRegistry.Current.RegisteredNames, dataSource) != -1)
                DataSourceRegistry.Current.Remove(dataSource);
            DataSourceRegistry.Current.Add(dataSource, typeof(SqliteDataProvider).AssemblyQualifiedName, null, "Data Source=" + database);
            try
            {
                ReportFile.SaveToFile(CustomersReport(dataSource), Path.Combine(root, "Customers.report"));
                string benchResults = Path.Combine(bench, "Customers.report.bench.results.xml");
                // criteria.xml is never written. The last argument is the benchmark folder.
                string[] args = { root, _folder, Path.Combine(_folder, "criteria.xml"), dataSource, bench };

                // The benchmark lists Acme then Bell, matching the database rows in order. Run
                // returns true and writes Customers.report.results.xml beside the report.
                File.WriteAllText(benchResults,
                    "<REPORT NAME=\"Customers\"><SECTION NAME=\"Detail\"><COLUMN NAME=\"Name\">Acme</COLUMN></SECTION>" +
                    "<SECTION NAME=\"Detail\"><COLUMN NAME=\"Name\">Bell</COLUMN></SECTION></REPORT>");
                Assert.IsTrue(new SilentRunner().Run(args));
                Assert.IsTrue(File.Exists(Path.Combine(root, "Customers.report.results.xml")));

                // Bell is changed to Cole while the database is unchanged, so the same run now has
                // to report a mismatch and return false.
                File.WriteAllText(benchResults,
                    "<REPORT NAME=\"Customers\"><SECTION NAME=\"Detail\"><COLUMN NAME=\"Name\">Acme</COLUMN></SECTION>" +
                    "<SECTION NAME=\"Detail\"><COLUMN NAME=\"Name\">Cole</COLUMN></SECTION></REPORT>");
                Assert.IsFalse(new SilentRunner().Run(args));
            }
            finally
            {
                DataSourceRegistry.Current.Remove(dataSource);
            }
        }

        [TestMethod]
        public void CompareReportsWithABenchmarkFolderThatDoesNotExistStillWritesTheComparison()
        {
            string root = Path.Combine(_folder, "reports"), database = Path.Combine(_folder, "sales.db");
            Directory.CreateDirectory(root);
            SQLitePCL.Batteries_V2.Init();
            using (var connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE Customers (Name TEXT); INSERT INTO Customers VALUES ('Acme');";
                    command.ExecuteNonQuery();
                }
            }

            const string dataSource = "CompareReportsNoBench";
            if (Array.IndexOf(DataSourceRegistry.Current.RegisteredNames, dataSource) != -1)
                DataSourceRegistry.Current.Remove(dataSource);
            DataSourceRegistry.Current.Add(dataSource, typeof(SqliteDataProvider).AssemblyQualifiedName, null, "Data Source=" + database);
            try
            {
                ReportFile.SaveToFile(CustomersReport(dataSource), Path.Combine(root, "Customers.report"));
                // The no-bench folder is never created, so there is no benchmark to compare
                // against.
                string[] args = { root, _folder, Path.Combine(_folder, "criteria.xml"), dataSource, Path.Combine(_folder, "no-bench") };

                Assert.IsFalse(new SilentRunner().Run(args));

                var summary = new System.Xml.XmlDocument();
                summary.Load(Path.Combine(root, "CompareReports.xml"));
                // The summary in root must still exist and record one failure. The ?. operator
                // turns a missing node into null, so the assertion fails instead of throwing
                // NullReferenceException.
                Assert.AreEqual("1", summary.SelectSingleNode("/VerifyReportsOutput/Comparison/Failure")?.InnerText);
            }
            finally
            {
                DataSourceRegistry.Current.Remove(dataSource);
            }
        }

        [TestMethod]
        public void ComparisonReportsAreReadInSeverityOrderRedAmberGreen()
        {
            string same = Path.Combine(_folder, "same.xml"), swapped = Path.Combine(_folder, "swapped.xml");
            File.WriteAllText(same, "<REPORT><SECTION NAME=\"A\" /><SECTION NAME=\"B\" /></REPORT>");
            File.WriteAllText(swapped, "<REPORT><SECTION NAME=\"B\" /><SECTION NAME=\"A\" /></REPORT>");
            // Pairs are (missing file, same), (same, swapped) and (same, same). The assertion
            // expects Red for the missing file, Amber for the same sections in a different order,
            // and Green for identical files, in that order.
            var helper = new ReportComparsionRunHelper(new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(Path.Combine(_folder, "missing.xml"), same),
                new KeyValuePair<string, string>(same, swapped),
                new KeyValuePair<string, string>(same, same)
            });

            helper.InitiateCompareProcess();

            CollectionAssert.AreEqual(new[] { ReportErrorPriority.Red, ReportErrorPriority.Amber, ReportErrorPriority.Green },
                helper.ComparisonErrorsReportCollection.Select(r => r.GetReportErrorPriorityCondition()).ToArray());
        }

        [TestMethod]
        public void ASingleComparisonThatThrowsIsRecordedOnceAsAnExecutionErrorAndNotAsAReport()
        {
            string bench = Path.Combine(_folder, "bench.xml"), latest = Path.Combine(_folder, "latest.xml");
            File.WriteAllText(bench, "<REPORT><SECTION NAME=\"A\" /></REPORT>");
            // latest.xml has no closing REPORT tag, so loading it fails during the comparison.
            File.WriteAllText(latest, "<REPORT><SECTION NAME=\"A\" />");
            var helper = new ReportComparsionRunHelper();

            // The out status is not checked. The failure must appear only in ExecutionErrors,
            // exactly once, with no comparison report added.
            helper.InitiateCompareProcess(new KeyValuePair<string, string>(bench, latest), out ReportErrorPriority status);

            Assert.AreEqual(0, helper.ComparisonErrorsReportCollection.Count);
            Assert.AreEqual(1, helper.ExecutionErrors.Count);
        }
    }
}
