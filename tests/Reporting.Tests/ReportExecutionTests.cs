/*
 * Runs a report built in code against a SQLite file through the report execution engine and checks
 * what the renderers write. WriteCustomers creates a temporary folder and a customers.db table of
 * three customers, whose names include a leading '=' and a comma, then registers it under
 * DataSource, first dropping any earlier registration of that name. DeleteCustomers unregisters it
 * and deletes the folder. Each test builds its report with CustomersByCountry, which points at
 * that registration, and renders it with CSVRenderer or MultiFilePdfRenderer. It then compares the
 * CSV lines, or the PDF text read back through PdfText.
 */
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Query.Engine;
using Sage.Query.Engine.DataProvider.Sqlite;
using Sage.Reporting.Engine;
using Sage.Reporting.Engine.Execution.Render;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace Reporting.Tests
{
    /// <summary>
    /// A grouped report run by the engine from a SQLite data source to a CSV file and to a PDF
    /// file for each group, a report limited by a criterion, and a failed run to CSV that
    /// leaves its file free.
    /// </summary>
    [TestClass]
    public class ReportExecutionTests
    {
        /// <summary>
        /// Name under which the process-wide DataSourceRegistry holds the database, and which the
        /// report's DataProvider refers to.
        /// </summary>
        private const string DataSource = "ReportExecutionTests";

        private string _folder;

        [TestInitialize]
        public void WriteCustomers()
        {
            _folder = Path.Combine(Path.GetTempPath(), "report-" + Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            string database = Path.Combine(_folder, "customers.db");
            // Initialises the SQLitePCL native bundle before any connection is opened.
            SQLitePCL.Batteries_V2.Init();
            using (var connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    // Rows are inserted C3, A1, B2. The expected output has France before UK even
                    // though a UK row comes first, and C3 before B2, so groups come out sorted by
                    // country while rows in a group keep their insert order.
                    command.CommandText =
                        "CREATE TABLE Customers (Reference TEXT, Name TEXT, Country TEXT);" +
                        "INSERT INTO Customers VALUES ('C3', 'Cole', 'UK'), ('A1', '=Acme', 'France'), ('B2', 'Bell, Ltd', 'UK');";
                    command.ExecuteNonQuery();
                }
            }

            // DataSourceRegistry.Current is shared, so an earlier registration of the name is
            // removed before adding.
            if (System.Array.IndexOf(DataSourceRegistry.Current.RegisteredNames, DataSource) != -1)
                DataSourceRegistry.Current.Remove(DataSource);
            DataSourceRegistry.Current.Add(DataSource, typeof(SqliteDataProvider).AssemblyQualifiedName, null, "Data Source=" + database);
        }

        [TestCleanup]
        public void DeleteCustomers()
        {
            DataSourceRegistry.Current.Remove(DataSource);
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Customers grouped by country: the page number, each country, its customers and their
        /// count, and the count of all.
        /// </summary>
        private static IReport CustomersByCountry()
        {
            // DataObject names the table the engine reads.
            IReport report = new Report { DataProvider = DataSource, DataObject = "Customers" };
            IPage page = new Page();
            report.Pages.Add(page);
            ISection pageHeader = new PageHeaderSection(), groupHeader = new GroupHeaderSection(), detail = new DetailSection(),
                groupFooter = new GroupFooterSection(), pageFooter = new PageFooterSection();
            // The order here fixes the section indices; the failing-run test uses Sections[2] as
            // the detail section.
            foreach (ISection section in new[] { pageHeader, groupHeader, detail, groupFooter, pageFooter })
                page.Sections.Add(section);
            // Gives the "Page 1" line at the top of every expected output.
            pageHeader.Elements.Add(new Variable { Expression = "FormatString(\"Page {0}\", REPORT.PAGE)" });
            // A group header is emitted for each Country value, here France and UK.
            groupHeader.GroupExpression = "Country";
            groupHeader.Elements.Add(new Variable { Expression = "Country" });
            detail.Elements.Add(new Variable { Expression = "Reference" });
            detail.Elements.Add(new Variable { Expression = "Name" });
            // Counts the rows in each group: 1 for France and 2 for UK.
            groupFooter.Elements.Add(new Variable { Expression = "Count()" });
            // Counts all rows: 3, or 2 when the criterion has dropped A1.
            pageFooter.Elements.Add(new Variable { Expression = "Count()" });
            return report;
        }

        /// <summary>
        /// The text of a PDF file's content as the engine's PDF writer leaves it (uncompressed).
        /// </summary>
        internal static string PdfText(string path)
        {
            // ISO-8859-1 maps every byte to one character, so the whole file, binary parts
            // included, reads back without loss and its text operators can be searched as strings.
            return Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(path));
        }

        [TestMethod]
        public void GroupedReportRunsToCsv()
        {
            var engine = new ExecutionEngine(CustomersByCountry());
            string output = Path.Combine(_folder, "customers.csv");
            engine.ExecuteReport(new CSVRenderer(engine, output));

            // Each element becomes one line and detail elements are joined by commas; "Bell, Ltd"
            // is quoted because of its comma, and =Acme comes out with a space before it.
            CollectionAssert.AreEqual(
                new[] { "Page 1", "France", "A1, =Acme", "1", "UK", "C3,Cole", "B2,\"Bell, Ltd\"", "2", "3" },
                File.ReadAllLines(output));
        }

        [TestMethod]
        public void AFailedRunToCsvLeavesItsFileFreeForTheNext()
        {
            IReport failing = CustomersByCountry();
            // Adds a detail element for a column the table lacks, so the query fails with a
            // SqliteException "no such column".
            failing.Pages[0].Sections[2].Elements.Add(new Variable { Expression = "Salary" });
            var engine = new ExecutionEngine(failing);
            string output = Path.Combine(_folder, "customers.csv");
            var error = Assert.ThrowsException<SqliteException>(() => engine.ExecuteReport(new CSVRenderer(engine, output)));
            StringAssert.Contains(error.Message, "no such column");

            // Writes to the same path again, which succeeds only if the failed run has released
            // the file.
            engine = new ExecutionEngine(CustomersByCountry());
            engine.ExecuteReport(new CSVRenderer(engine, output));
            CollectionAssert.AreEqual(
                new[] { "Page 1", "France", "A1, =Acme", "1", "UK", "C3,Cole", "B2,\"Bell, Ltd\"", "2", "3" },
                File.ReadAllLines(output));
        }

        [TestMethod]
        public void MultiFilePdfRendererWritesAPdfForEachGroup()
        {
            string reportPath = Path.Combine(_folder, "Customers.report"), output = Path.Combine(_folder, "out");
            IReport report = CustomersByCountry();
            // The renderer is given the saved report's path, and the output names Customers_1 and
            // Customers_2 follow the report file's name plus the group number.
            ReportFile.SaveToFile(report, reportPath);
            Directory.CreateDirectory(output);

            var engine = new ExecutionEngine(report);
            engine.ExecuteReport(new MultiFilePdfRenderer(engine, reportPath, output));

            // AreEquivalent ignores the order in which the files are listed.
            CollectionAssert.AreEquivalent(new[] { "Customers_1.pdf", "Customers_2.pdf" }, Directory.GetFiles(output).Select(Path.GetFileName).ToArray());
            string france = PdfText(Path.Combine(output, "Customers_1.pdf")), uk = PdfText(Path.Combine(output, "Customers_2.pdf"));
            StringAssert.StartsWith(france, "%PDF-1.4");
            // In the PDF each element is a Tj line followed by T*, and detail elements are
            // separated by four spaces instead of a comma; Customers_1 holds the first group,
            // France.
            StringAssert.Contains(france, "(Page 1) Tj T*\n(France) Tj T*\n(A1    =Acme) Tj T*\n(1) Tj T*\n");
            // Rows of the UK group are absent from the France file.
            Assert.IsFalse(france.Contains("Cole"));
            StringAssert.Contains(uk, "(Page 1) Tj T*\n(UK) Tj T*\n(C3    Cole) Tj T*\n(B2    Bell, Ltd) Tj T*\n(2) Tj T*\n(3) Tj T*\n");
        }

        [TestMethod]
        public void ACriterionOverSqliteLimitsTheRows()
        {
            IReport report = CustomersByCountry();
            // The bounds are inclusive, so B2 and C3 stay while A1, which sorts before "B2", is
            // dropped; that removes the whole France group.
            report.Criteria.Add("Customers.Reference", new BetweenCriterionValue<string> { Type = BetweenCriterionType.Between, LowValue = "B2", HighValue = "C3" });

            var engine = new ExecutionEngine(report);
            string output = Path.Combine(_folder, "customers.csv");
            engine.ExecuteReport(new CSVRenderer(engine, output));

            // Both the UK group count and the total are now 2.
            CollectionAssert.AreEqual(new[] { "Page 1", "UK", "C3,Cole", "B2,\"Bell, Ltd\"", "2", "2" }, File.ReadAllLines(output));
        }
    }
}
