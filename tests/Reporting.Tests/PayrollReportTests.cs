/*
 * Runs payroll report queries and PDF exports over SQLite files that each test writes into its own
 * temporary folder. Query tests build a query on the SQLite data provider, let JetDataProvider and
 * its formatter apply the report type, user and criteria, then read the rows. Export tests save a
 * report file and have PayrollReportingHost write a PDF, whose text is checked. The Jet tests turn
 * an expression into SQL with JetQueryFormatter and run that SQL directly. Tests that change the
 * process-wide data source registry or the ODBCINI variable undo it in finally, so the next test
 * starts without them.
 */
using System.Collections.Generic;
using System.IO;
using CalbeTro.Payroll.Business.Reporting;
using CalbeTro.Payroll.Business.Reporting.Jet;
using Microsoft.Data.Sqlite;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Expressions;
using Sage.Query.Engine;
using Sage.Query.Engine.DataProvider.Sqlite;
using Sage.Query.Engine.Expression;
using Sage.Query.Engine.Model;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;
using Sage.Reporting.Services;

namespace Reporting.Tests
{
    /// <summary>
    /// A payroll business report's query, shaped by the payroll data provider
    /// (CalbeTro.Payroll.Business.Reporting) for its report type and user, run through the SQLite
    /// data provider on data the test writes; and a report file exported to PDF by the payroll's
    /// reporting host, over the SQLite provider and, on its first run, over the host's own payroll
    /// data source.
    /// </summary>
    [TestClass]
    public class PayrollReportTests
    {
        /// <summary>
        /// A company database in the folder, written by the statements.
        /// </summary>
        private static string WriteDatabase(string folder, string sql)
        {
            // Every test uses its own folder, so the fixed file name never collides.
            string database = Path.Combine(folder, "company.db");
            // Initialises the native SQLite provider before Microsoft.Data.Sqlite opens a
            // connection.
            SQLitePCL.Batteries_V2.Init();
            // Opening the connection creates the file if it does not exist yet.
            using (var connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    // The whole script runs as one command; Microsoft.Data.Sqlite executes each
                    // statement in it in turn.
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
            return database;
        }

        /// <summary>
        /// Cars of users 7 and 8, whose clearances differ, and the system table the payroll's Jet
        /// schema lists a company database's tables from.
        /// </summary>
        private static string WriteCars(string folder)
        {
            // The expected rows follow from this data: user 7 has clearance 2, so of its cars
            // references 1, 2 and 4 (sensitivity 0, 2, 1) are visible and 3 (sensitivity 3) is
            // not, and car 5 belongs to user 8.
            return WriteDatabase(folder,
                "CREATE TABLE MSysObjects (Name TEXT, Type INTEGER);" +
                "CREATE TABLE view_employees_carbenefits (Reference INTEGER, Registration TEXT, UserID INTEGER, Sensitivity INTEGER);" +
                "CREATE TABLE view_useraccess (UserID INTEGER, SecurityClearance INTEGER, AccessLower INTEGER);" +
                "INSERT INTO view_employees_carbenefits VALUES (1, 'A1', 7, 0), (2, 'B2', 7, 2), (3, 'C3', 7, 3), (4, 'D4', 7, 1), (5, 'E5', 8, 0);" +
                "INSERT INTO view_useraccess VALUES (7, 2, 1), (8, 9, 1);");
        }

        /// <summary>
        /// Saves the report, with a detail line of the expressions, in the folder and has the
        /// payroll's reporting host export it to PDF for the database and user; the PDF's text.
        /// </summary>
        private static string ExportToPdf(string folder, Sage.Reporting.Engine.Model.Report report, string database, long user, params string[] expressions)
        {
            // The report gets one page with one detail section, and each expression becomes a
            // variable on that line, so each row prints its values side by side.
            var page = new Page();
            report.Pages.Add(page);
            var detail = new DetailSection();
            page.Sections.Add(detail);
            foreach (string expression in expressions)
                detail.Elements.Add(new Variable { Expression = expression });
            string reportPath = Path.Combine(folder, report.Name + ".report"), pdf = Path.Combine(folder, report.Name + ".pdf");
            // The report must be on disk before the export, because the host is given its path.
            ReportFile.SaveToFile(report, reportPath);

            // The export must report success before the PDF is read.
            Assert.IsTrue(new PayrollReportingHost().ExportReport(PayrollReportingHost.ReportExportType.PDF, reportPath, pdf, false, database, user, false, System.DateTime.Today, System.DateTime.MinValue));
            return ReportExecutionTests.PdfText(pdf);
        }

        [TestMethod]
        public void CarsAndFuelReportShowsOnlyTheCarsTheUserIsClearedForWithinTheCriteria()
        {
            // A random folder per run keeps this test's database apart from every other test's.
            string folder = Path.Combine(Path.GetTempPath(), "payroll-report-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string database = WriteCars(folder);

                // The type and user attributes tell the payroll context which report it is serving
                // and for whom, here user 7.
                var attributes = new Attributes();
                attributes.Add(new Attribute("type", (int)PayrollReportTypes.CarsAndFuel));
                attributes.Add(new Attribute("user", 7L));

                var payroll = new JetDataProvider();
                payroll.Context.Change(attributes);
                // The report type is set on the context as well as in the attributes.
                payroll.Context.ReportType = PayrollReportTypes.CarsAndFuel;

                var report = new Report();
                // Criteria keep references 2 to 5; together with user 7's clearance this leaves
                // only 2 and 4.
                report.Criteria.Add("EmployeeCars.Reference", new BetweenCriterionValue<int> { Type = BetweenCriterionType.Between, LowValue = 2, HighValue = 5 });

                using (var sqlite = new SqliteDataProvider { Configuration = "Data Source=" + database })
                {
                    IQuery query = new QueryEngine().CreateQuery();
                    query.DataProviders.Add(sqlite);
                    query.Attributes = attributes;
                    new QueryExpression().Parse(query, "SELECT EmployeeCars.Reference, EmployeeCars.Registration FROM view_employees_carbenefits AS EmployeeCars ORDER BY EmployeeCars.Reference");

                    // The payroll provider adds the report's criteria to the query before the
                    // formatter shapes it.
                    Assert.IsTrue(((ICustomCriteriaProcessor)payroll).ApplyCriteriaToQuery(report, query));
                    // The formatter returns a new query shaped for the payroll context, and that
                    // query is the one run.
                    IQuery payrollQuery = new VallaZoQueryFormatter { Context = payroll.Context }.FormatQuery(query, null);

                    var rows = new List<object[]>();
                    using (IRowReader reader = payrollQuery.Run(new ExpressionEnvironment()))
                    {
                        while (reader.Read())
                        {
                            var row = new object[2];
                            // Each row has two values, the reference and the registration; SQLite
                            // returns integers as long, hence 2L.
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    }

                    // Reference 3 exceeds the clearance and reference 5 is another user's, so
                    // exactly two rows remain.
                    Assert.AreEqual(2, rows.Count);
                    CollectionAssert.AreEqual(new object[] { 2L, "B2" }, rows[0]);
                    CollectionAssert.AreEqual(new object[] { 4L, "D4" }, rows[1]);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Adhoc report rows of users 7 and 8 for months 1 and 2.
        /// </summary>
        private static string WriteAdhocReport(string folder)
        {
            // For each month the value is per user: user 7 has 10 and 30, user 8 has 20 and 40.
            return WriteDatabase(folder,
                "CREATE TABLE MSysObjects (Name TEXT, Type INTEGER);" +
                "CREATE TABLE view_adhocreport (UserID INTEGER, Value1 INTEGER, Value2 REAL);" +
                "INSERT INTO view_adhocreport VALUES (7, 1, 10), (8, 1, 20), (7, 2, 30), (8, 2, 40);");
        }

        /// <summary>
        /// Sets the report type, the user and the folder the payroll provider is given.
        /// </summary>
        private static Attributes AdhocReportAttributes(long user, string folder)
        {
            var attributes = new Attributes();
            attributes.Add(new Attribute("type", (int)PayrollReportTypes.AdhocReport));
            attributes.Add(new Attribute("user", user));
            attributes.Add(new Attribute("directory", folder));
            return attributes;
        }

        /// <summary>
        /// The adhoc report's Value2 column, as the payroll data provider shapes the query for its
        /// context, run on the SQLite file.
        /// </summary>
        private static List<object> RunAdhocReport(JetDataProvider payroll, string database, Attributes attributes)
        {
            // The provider is disposed when the values have been read.
            using (var sqlite = new SqliteDataProvider { Configuration = "Data Source=" + database })
            {
                IQuery query = new QueryEngine().CreateQuery();
                query.DataProviders.Add(sqlite);
                query.Attributes = attributes;
                // The OR in the filter must not reach around the user restriction the formatter
                // adds; otherwise both users' rows would come back.
                new QueryExpression().Parse(query, "SELECT AdhocReport.Value2 FROM view_adhocreport AS AdhocReport WHERE AdhocReport.Value1 = 1 OR AdhocReport.Value1 = 2 ORDER BY AdhocReport.Value2");

                // The formatter uses the provider's context as it stands after the last
                // GetConnectionString call.
                IQuery payrollQuery = new VallaZoQueryFormatter { Context = payroll.Context }.FormatQuery(query, null);

                var values = new List<object>();
                using (IRowReader reader = payrollQuery.Run(new ExpressionEnvironment()))
                {
                    while (reader.Read())
                        values.Add(reader.GetValue(0));
                }
                return values;
            }
        }

        [TestMethod]
        public void AnAdhocReportWhoseFilterHasAnOrShowsOnlyTheUsersRows()
        {
            string folder = Path.Combine(Path.GetTempPath(), "payroll-adhoc-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string database = WriteAdhocReport(folder);
                Attributes attributes = AdhocReportAttributes(7, folder);
                var payroll = new JetDataProvider();
                // GetConnectionString is what loads the attributes into the provider's context
                // here.
                payroll.GetConnectionString(attributes);

                // Only user 7's values come back, ordered by value.
                CollectionAssert.AreEqual(new object[] { 10.0, 30.0 }, RunAdhocReport(payroll, database, attributes));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [TestMethod]
        public void TheNextUserOfTheCompanyGetsTheirOwnRows()
        {
            string folder = Path.Combine(Path.GetTempPath(), "payroll-user-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string database = WriteAdhocReport(folder);
                var payroll = new JetDataProvider();
                // The first call sets the context for user 7 on the same provider instance.
                payroll.GetConnectionString(AdhocReportAttributes(7, folder));

                Attributes attributes = AdhocReportAttributes(8, folder);
                // The second call, for user 8, must replace the context the first call left.
                payroll.GetConnectionString(attributes);

                // User 8's values prove the provider did not keep user 7's context.
                CollectionAssert.AreEqual(new object[] { 20.0, 40.0 }, RunAdhocReport(payroll, database, attributes));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [TestMethod]
        public void HostExportsAReportToPdf()
        {
            string folder = Path.Combine(Path.GetTempPath(), "payroll-pdf-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                // This table is not a payroll view, so the report reads it through the data source
                // registered next.
                string database = WriteDatabase(folder, "CREATE TABLE Employees (Name TEXT, Pay REAL); INSERT INTO Employees VALUES ('Ann', 2500), ('Bob', 1800);");

                // The host registers its own payroll data source only where none of that name is;
                // here the name reads the SQLite file.
                DataSourceRegistry.Current.Add(PayrollReportingHost.DATA_SOURCE_NAME, typeof(SqliteDataProvider).AssemblyQualifiedName, null, "Data Source=" + database);

                // The detail line prints each employee's name and pay, for user 1.
                string text = ExportToPdf(folder, new Sage.Reporting.Engine.Model.Report { Name = "Pay", DataObject = "Employees" }, database, 1, "Employees.Name", "Employees.Pay");
                // The file must start with a PDF header.
                StringAssert.StartsWith(text, "%PDF-1.4");
                // Tj shows a string and T* moves to the next text line, so this is two printed
                // lines in row order.
                StringAssert.Contains(text, "(Ann    2500) Tj T*\n(Bob    1800) Tj T*\n");
            }
            finally
            {
                // Removed in finally so the next test finds no data source of this name and the
                // host registers its own.
                DataSourceRegistry.Current.Remove(PayrollReportingHost.DATA_SOURCE_NAME);
                Directory.Delete(folder, true);
            }
        }

        [TestMethod]
        public void HostsFirstRunOfACarsReportShowsTheUsersCars()
        {
            string folder = Path.Combine(Path.GetTempPath(), "payroll-first-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                // The host's own payroll data source, new to the process, reads the company
                // database through the Payroll32 DSN, here unixODBC's SQLite3 driver.
                string database = WriteCars(folder), odbcIni = Path.Combine(folder, "odbc.ini");
                File.WriteAllText(odbcIni, "[Payroll32]\nDriver=SQLite3\nDatabase=" + database + "\n");
                // unixODBC reads the user's odbc.ini from the path in ODBCINI; the variable is
                // cleared in finally.
                System.Environment.SetEnvironmentVariable("ODBCINI", odbcIni);

                var report = new Sage.Reporting.Engine.Model.Report { Name = "Cars", DataObject = "view_employees_carbenefits AS EmployeeCars" };
                // The report type goes on the report's query attributes, so the host applies the
                // cars restriction.
                report.QueryAttributes.Add(new Attribute("type", (int)PayrollReportTypes.CarsAndFuel));
                string text = ExportToPdf(folder, report, database, 7, "EmployeeCars.Reference", "EmployeeCars.Registration");

                StringAssert.Contains(text, "(1    A1) Tj T*\n(2    B2) Tj T*\n(4    D4) Tj T*\n");
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("ODBCINI", null);
                // Removes the data source the host registered on this run, so no later test
                // inherits it.
                DataSourceRegistry.Current.Remove(PayrollReportingHost.DATA_SOURCE_NAME);
                Directory.Delete(folder, true);
            }
        }

        [TestMethod]
        public void AJetViewWithAColumnTypeTheMapLacksFailsToLoadItsColumns()
        {
            string folder = Path.Combine(Path.GetTempPath(), "payroll-cols-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                // The system table lists Pay, so the schema knows the table, but its CURRENCY
                // column type is the one the test expects the column type map to lack.
                string database = WriteDatabase(folder, "CREATE TABLE MSysObjects (Name TEXT, Type INTEGER); INSERT INTO MSysObjects VALUES ('Pay', 5);" +
                    "CREATE TABLE Pay (Name TEXT, Amount CURRENCY, Dept TEXT);"), odbcIni = Path.Combine(folder, "odbc.ini");
                File.WriteAllText(odbcIni, "[Payroll32]\nDriver=SQLite3\nDatabase=" + database + "\n");
                System.Environment.SetEnvironmentVariable("ODBCINI", odbcIni);

                // The schema is read through the Payroll32 DSN set just above.
                var schema = new JetDataProvider().GetSchema(new Attributes { new Attribute("database", database), new Attribute("user", 1L) });

                // The failure appears only when Properties is read, not when the schema or object
                // is fetched.
                Assert.ThrowsException<KeyNotFoundException>(() => schema.Objects["Pay"].Properties);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("ODBCINI", null);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The first column of an expression that the Jet formatter writes as SQL, run on the
        /// SQLite file.
        /// </summary>
        private static List<object> RunJetSql(string database, string expression, out string sql)
        {
            // The SQLite provider is only there for parsing the query; the SQL runs on a separate
            // connection below.
            using (var sqlite = new SqliteDataProvider { Configuration = "Data Source=" + database })
            {
                IQuery query = new QueryEngine().CreateQuery();
                query.DataProviders.Add(sqlite);
                new QueryExpression().Parse(query, expression);

                // The formatter writes the query as SQL text, which is handed out through sql so
                // the caller can show it in assert messages.
                sql = new JetQueryFormatter().FormatQuery(query, (System.Data.IDbCommand)null);

                var values = new List<object>();
                using (var connection = new SqliteConnection("Data Source=" + database))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                                values.Add(reader.GetValue(0));
                        }
                    }
                }
                return values;
            }
        }

        [TestMethod]
        public void JetQueryWithGroupsAndSortsRuns()
        {
            string folder = Path.Combine(Path.GetTempPath(), "payroll-jet-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                // Three rows over two departments, so grouping must reduce them to two, sorted A
                // before B.
                string database = WriteDatabase(folder, "CREATE TABLE Pay (Dept TEXT, Amount REAL); INSERT INTO Pay VALUES ('B', 1), ('A', 2), ('B', 3);");

                var depts = RunJetSql(database, "SELECT Pay.Dept FROM Pay GROUP BY Pay.Dept ORDER BY Pay.Dept", out string sql);

                // The generated SQL is the assert message, so a failure shows what the formatter
                // wrote.
                CollectionAssert.AreEqual(new object[] { "A", "B" }, depts, sql);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [TestMethod]
        public void AnOpenEndedStringRangeKeepsRowsWhoseFieldIsNull()
        {
            string folder = Path.Combine(Path.GetTempPath(), "payroll-null-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                // The second row's department is null.
                string database = WriteDatabase(folder, "CREATE TABLE Staff (Name TEXT, Dept TEXT); INSERT INTO Staff VALUES ('Ann', 'Sales'), ('Bob', NULL);");

                // The range runs from the empty string to ZZZZZZZZ; in SQL a comparison with null
                // is not true, so the null row survives only if the formatter's SQL lets null
                // fields through.
                var names = RunJetSql(database, "SELECT Staff.Name FROM Staff WHERE Staff.Dept >= \"\" AND Staff.Dept <= \"ZZZZZZZZ\" ORDER BY Staff.Name", out string sql);

                // Both names come back, so the open-ended range did not drop the null department.
                CollectionAssert.AreEqual(new object[] { "Ann", "Bob" }, names, sql);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
