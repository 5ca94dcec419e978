using System.IO;
using Microsoft.Data.Sqlite;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Query.Engine;
using Sage.Query.Engine.DataProvider.Sqlite;
using Sage.Reporting.Engine;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace Reporting.Tests
{
    /// <summary>
    /// A grouped report run by the engine from a SQLite data source to a CSV file.
    /// </summary>
    [TestClass]
    public class ReportExecutionTests
    {
        [TestMethod]
        public void GroupedReportRunsToCsv()
        {
            string folder = Path.Combine(Path.GetTempPath(), "report-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string database = Path.Combine(folder, "customers.db");
                SQLitePCL.Batteries_V2.Init();
                using (var connection = new SqliteConnection("Data Source=" + database))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText =
                            "CREATE TABLE Customers (Reference TEXT, Name TEXT, Country TEXT);" +
                            "INSERT INTO Customers VALUES ('C3', 'Cole', 'UK'), ('A1', '=Acme', 'France'), ('B2', 'Bell, Ltd', 'UK');";
                        command.ExecuteNonQuery();
                    }
                }

                if (System.Array.IndexOf(DataSourceRegistry.Current.RegisteredNames, "ReportExecutionTests") != -1)
                    DataSourceRegistry.Current.Remove("ReportExecutionTests");
                DataSourceRegistry.Current.Add("ReportExecutionTests", typeof(SqliteDataProvider).AssemblyQualifiedName, null, "Data Source=" + database);

                IReport report = new Report { DataProvider = "ReportExecutionTests", DataObject = "Customers" };
                IPage page = new Page();
                report.Pages.Add(page);
                ISection pageHeader = new PageHeaderSection(), groupHeader = new GroupHeaderSection(), detail = new DetailSection(),
                    groupFooter = new GroupFooterSection(), pageFooter = new PageFooterSection();
                foreach (ISection section in new[] { pageHeader, groupHeader, detail, groupFooter, pageFooter })
                    page.Sections.Add(section);
                pageHeader.Elements.Add(new Variable { Expression = "FormatString(\"Page {0}\", REPORT.PAGE)" });
                groupHeader.GroupExpression = "Country";
                groupHeader.Elements.Add(new Variable { Expression = "Country" });
                detail.Elements.Add(new Variable { Expression = "Reference" });
                detail.Elements.Add(new Variable { Expression = "Name" });
                groupFooter.Elements.Add(new Variable { Expression = "Count()" });
                pageFooter.Elements.Add(new Variable { Expression = "Count()" });

                var engine = new ExecutionEngine(report);
                string output = Path.Combine(folder, "customers.csv");
                engine.ExecuteReport(new CSVRenderer(engine, output));

                CollectionAssert.AreEqual(
                    new[] { "Page 1", "France", "A1, =Acme", "1", "UK", "C3,Cole", "B2,\"Bell, Ltd\"", "2", "3" },
                    File.ReadAllLines(output));
            }
            finally
            {
                DataSourceRegistry.Current.Remove("ReportExecutionTests");
                Directory.Delete(folder, true);
            }
        }
    }
}
