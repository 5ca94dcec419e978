/*
 * Tests that run the query engine end to end against data each test writes itself: an XML
 * document, an XSD schema, or a SQLite database. A provider is pointed at that data, query text is
 * parsed into a query bound to the provider by Parse, and ReadAll drains every row for the
 * assertions. CreateFolder and DeleteFolder give each test a fresh temporary folder and remove it
 * afterwards, so no test sees another's files. WriteEmployees is the shared fixture for the SQLite
 * and ODBC tests, and the update test reads its changes back through the same parse-and-read path.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Expressions;
using Sage.Query.Engine;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.DataProvider.Odbc;
using Sage.Query.Engine.DataProvider.Sqlite;
using Sage.Query.Engine.DataProvider.Xml;
using Sage.Query.Engine.Expression;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Reporting.Tests
{
    /// <summary>
    /// Queries written as text, parsed, and run by the engine through the XML, SQLite and ODBC
    /// data providers on data the tests write. The ODBC test reads the SQLite file through
    /// unixODBC's SQLite3 driver (Debian's unixodbc and libsqliteodbc).
    /// </summary>
    [TestClass]
    public class QueryProviderTests
    {
        /// <summary>
        /// Per-test working folder. CreateFolder sets it before each test and DeleteFolder removes
        /// it, with everything in it, after each test.
        /// </summary>
        private string _folder;

        [TestInitialize]
        public void CreateFolder()
        {
            // The random file name makes the folder unique, so tests cannot collide with each
            // other or with folders left in the temporary directory.
            _folder = Path.Combine(Path.GetTempPath(), "reporting-" + Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
        }

        [TestCleanup]
        public void DeleteFolder() => Directory.Delete(_folder, true);

        private static IQuery Parse(string text, IDataProvider provider)
        {
            // Creates an empty query and attaches the one provider it will run against.
            // QueryExpression then fills the query from the text.
            IQuery query = new QueryEngine().CreateQuery();
            query.DataProviders.Add(provider);
            new QueryExpression().Parse(query, text);
            return query;
        }

        private static List<object[]> ReadAll(IQuery query)
        {
            var rows = new List<object[]>();
            // The reader is disposed when the loop ends, releasing whatever the provider opened
            // for the run.
            using (IRowReader reader = query.Run(new ExpressionEnvironment()))
            {
                while (reader.Read())
                {
                    // There is one slot per selected column. A new array is needed for each row
                    // because the list keeps references, so reusing one array would make every
                    // entry the last row.
                    var row = new object[query.Properties.Count];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }

        [TestMethod]
        public void XmlProviderReturnsTheAccountsThatMatchTheFilter()
        {
            string data = Path.Combine(_folder, "accounts.xml");
            File.WriteAllText(data,
                "<Accounts>" +
                "<Account><AccountName>Current</AccountName><AccountType>Bank</AccountType><AccountNumber>1200</AccountNumber></Account>" +
                "<Account><AccountName>Sales</AccountName><AccountType>Income</AccountType><AccountNumber>4000</AccountNumber></Account>" +
                "<Account><AccountName>Deposit</AccountName><AccountType>Bank</AccountType><AccountNumber>1210</AccountNumber></Account>" +
                "</Accounts>");
            var provider = new XmlDataProvider { Configuration = "DataSource=" + data };

            // The filter keeps Current (1200) and Deposit (1210) and drops Sales (4000), and the
            // rows come back in document order. The account numbers are asserted as the strings
            // "1200" and "1210", not as numbers.
            IQuery query = Parse("SELECT Account.AccountName, Account.AccountNumber FROM Account WHERE Account.AccountType = \"Bank\"", provider);
            List<object[]> rows = ReadAll(query);

            Assert.AreEqual(2, rows.Count);
            CollectionAssert.AreEqual(new object[] { "Current", "1200" }, rows[0]);
            CollectionAssert.AreEqual(new object[] { "Deposit", "1210" }, rows[1]);
        }

        [TestMethod]
        public void XmlProviderReadsAnAccountThatLacksAQueriedElement()
        {
            string data = Path.Combine(_folder, "accounts.xml");
            // The only account has no AccountNumber element, and the test expects null in that
            // column rather than an error or an empty string.
            File.WriteAllText(data, "<Accounts><Account><AccountName>Current</AccountName></Account></Accounts>");
            var provider = new XmlDataProvider { Configuration = "DataSource=" + data };

            List<object[]> rows = ReadAll(Parse("SELECT Account.AccountName, Account.AccountNumber FROM Account", provider));

            CollectionAssert.AreEqual(new object[] { "Current", null }, rows[0]);
        }

        [TestMethod]
        public void XmlProviderReadsTheSchemaOfTypesWithAChoiceOrAnAttributeGroup()
        {
            string xsd = Path.Combine(_folder, "accounts.xsd");
            // Account mixes a sequence with an attributeGroup reference, and Contact holds its
            // elements in a choice. The assertions check that the elements inside both shapes
            // become properties.
            File.WriteAllText(xsd,
                "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">" +
                "<xs:attributeGroup name=\"Audit\"><xs:attribute name=\"ChangedBy\" type=\"xs:string\"/></xs:attributeGroup>" +
                "<xs:complexType name=\"Account\"><xs:sequence>" +
                "<xs:element name=\"AccountName\" type=\"xs:string\"/><xs:element name=\"AccountNumber\" type=\"xs:integer\"/>" +
                "</xs:sequence><xs:attributeGroup ref=\"Audit\"/></xs:complexType>" +
                "<xs:complexType name=\"Contact\"><xs:choice>" +
                "<xs:element name=\"Email\" type=\"xs:string\"/><xs:element name=\"Phone\" type=\"xs:string\"/>" +
                "</xs:choice></xs:complexType>" +
                "</xs:schema>");
            // DataSchema names the XSD. The accounts.xml named by DataSource is never written, so
            // the schema must come from the XSD alone.
            var provider = new XmlDataProvider { Configuration = "DataSource=" + Path.Combine(_folder, "accounts.xml") + ";DataSchema=" + xsd };

            ISchema schema = provider.GetSchema(null);

            ISchemaObject account = schema.Objects["Account"];
            Assert.IsNotNull(account.Properties["AccountName"]);
            Assert.IsNotNull(account.Properties["AccountNumber"]);
            ISchemaObject contact = schema.Objects["Contact"];
            Assert.IsNotNull(contact.Properties["Email"]);
            Assert.IsNotNull(contact.Properties["Phone"]);
        }

        /// <summary>
        /// Builds payroll.db in the test folder with Departments S=Sales and A=Accounts, and
        /// Employees Ann (1, S, 1500), Bob (2, S, 900), Cy (3, A, 2000) and Di (4, S, 2500). Each
        /// test gets its own copy because each test has its own folder.
        /// </summary>
        private string WriteEmployees()
        {
            string database = Path.Combine(_folder, "payroll.db");
            // Sets up the native SQLite library used by Microsoft.Data.Sqlite. It must run before
            // the first connection is opened.
            SQLitePCL.Batteries_V2.Init();
            using (var connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText =
                        "CREATE TABLE Departments (Code TEXT, Title TEXT);" +
                        "CREATE TABLE Employees (Reference INTEGER, Name TEXT, Dept TEXT, Salary REAL);" +
                        "INSERT INTO Departments VALUES ('S', 'Sales'), ('A', 'Accounts');" +
                        "INSERT INTO Employees VALUES (1, 'Ann', 'S', 1500), (2, 'Bob', 'S', 900), (3, 'Cy', 'A', 2000), (4, 'Di', 'S', 2500);";
                    // One call runs all four statements in the command text, creating and filling
                    // both tables.
                    command.ExecuteNonQuery();
                }
            }
            return database;
        }

        [TestMethod]
        public void SqliteProviderRunsAJoinedFilteredSortedQuery()
        {
            string database = WriteEmployees();
            using (var provider = new SqliteDataProvider { Configuration = "Data Source=" + database })
            {
                // Ann, Bob and Di are in Sales. Salary > 1000 drops Bob (900), and the descending
                // sort puts Di (2500) before Ann (1500). Salary is REAL, so it comes back as the
                // doubles 2500.0 and 1500.0.
                IQuery query = Parse(
                    "SELECT E.Name, D.Title, E.Salary FROM Employees AS E INNER JOIN Departments AS D ON E.Dept = D.Code " +
                    "WHERE D.Title = \"Sales\" AND E.Salary > 1000 ORDER BY E.Salary DESC", provider);
                List<object[]> rows = ReadAll(query);

                Assert.AreEqual(2, rows.Count);
                CollectionAssert.AreEqual(new object[] { "Di", "Sales", 2500.0 }, rows[0]);
                CollectionAssert.AreEqual(new object[] { "Ann", "Sales", 1500.0 }, rows[1]);
            }
        }

        [TestMethod]
        public void SqliteProviderRunsAQueryWithARowLimitAndAConcatenation()
        {
            string database = WriteEmployees();
            using (var provider = new SqliteDataProvider { Configuration = "Data Source=" + database })
            {
                // Ordering by Reference and keeping the top 2 leaves Ann (1) and Bob (2). Concat
                // joins Name, " of " and the Dept code, giving "Ann of S", because no join to
                // Departments is made.
                IQuery query = Parse("SELECT TOP 2 Concat(E.Name, \" of \", E.Dept) FROM Employees AS E ORDER BY E.Reference", provider);
                List<object[]> rows = ReadAll(query);

                Assert.AreEqual(2, rows.Count);
                CollectionAssert.AreEqual(new object[] { "Ann of S" }, rows[0]);
                CollectionAssert.AreEqual(new object[] { "Bob of S" }, rows[1]);
            }
        }

        [TestMethod]
        public void OdbcProviderRunsAQueryWithALiteral()
        {
            string database = WriteEmployees();
            // Reads the same SQLite file through the ODBC driver registered as SQLite3, with
            // Database naming the file.
            using (var provider = new OdbcDataProvider { Configuration = "Driver=SQLite3;Database=" + database })
            {
                // Dept "A" matches Cy. Salary > 2000 matches only Di, because Cy's 2000 is not
                // greater. Ann and Bob match neither, and ordering by Reference gives Cy (3) then
                // Di (4).
                IQuery query = Parse("SELECT E.Name FROM Employees AS E WHERE E.Dept = \"A\" OR E.Salary > 2000 ORDER BY E.Reference", provider);
                List<object[]> rows = ReadAll(query);

                Assert.AreEqual(2, rows.Count);
                CollectionAssert.AreEqual(new object[] { "Cy" }, rows[0]);
                CollectionAssert.AreEqual(new object[] { "Di" }, rows[1]);
            }
        }

        [TestMethod]
        public void SqliteProviderReadsTheSchemaOfTheDatabase()
        {
            string database = WriteEmployees();
            using (var provider = new SqliteDataProvider { Configuration = "Data Source=" + database })
            {
                ISchema schema = provider.GetSchema(null);

                ISchemaObject employees = schema.Objects["Employees"];
                // Employees has four columns. The assertions tie INTEGER to IntegerSchemaProperty,
                // TEXT to StringSchemaProperty and REAL to NumericalSchemaProperty. Dept is
                // counted but its type is not checked.
                Assert.AreEqual(4, employees.Properties.Count);
                Assert.IsInstanceOfType(employees.Properties["Reference"], typeof(IntegerSchemaProperty));
                Assert.IsInstanceOfType(employees.Properties["Name"], typeof(StringSchemaProperty));
                Assert.IsInstanceOfType(employees.Properties["Salary"], typeof(NumericalSchemaProperty));
                Assert.IsNotNull(schema.Objects["Departments"]);
            }
        }

        [TestMethod]
        public void SqliteProviderUpdatesTheFilteredRows()
        {
            string database = WriteEmployees();
            using (var provider = new SqliteDataProvider { Configuration = "Data Source=" + database })
            {
                // The update is assembled directly from a provider, a table, a filter and
                // assignments, not parsed from one statement.
                IUpdateQuery update = new QueryEngine().CreateUpdateQuery();
                update.DataProvider = provider;
                update.Table = new Table { Name = "Employees" };
                update.Filter = new Filter(ExpressionLibrary.Parse("Dept = \"S\" AND Salary < 2000"));
                // The cast throws InvalidCastException if the text does not parse to an
                // assignment.
                update.Assignments.Add((IAssignmentExpression)ExpressionLibrary.Parse("Salary := Salary + 100"));

                // Run returns the number of rows changed. Dept S with Salary < 2000 matches Ann
                // (1500) and Bob (900) but not Di (2500), giving 2.
                Assert.AreEqual(2, update.Run(new ExpressionEnvironment()));

                // Reading back through the same provider shows Ann 1500+100=1600 and Bob
                // 900+100=1000, while Cy (department A) and Di (salary not below 2000) are
                // unchanged.
                IQuery query = Parse("SELECT Employees.Name, Employees.Salary FROM Employees ORDER BY Employees.Reference", provider);
                List<object[]> rows = ReadAll(query);
                CollectionAssert.AreEqual(new object[] { "Ann", 1600.0 }, rows[0]);
                CollectionAssert.AreEqual(new object[] { "Bob", 1000.0 }, rows[1]);
                CollectionAssert.AreEqual(new object[] { "Cy", 2000.0 }, rows[2]);
                CollectionAssert.AreEqual(new object[] { "Di", 2500.0 }, rows[3]);
            }
        }
    }
}
