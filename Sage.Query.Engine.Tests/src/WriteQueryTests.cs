/*
 * Round-trips insert, update and delete queries built through QueryEngine against a MySQL table,
 * keeping an in-memory copy of the expected rows in _oTestRows keyed by the primary key the
 * database assigns. Each write helper runs its query, asserts the affected-row count, applies the
 * same change to the cache and then calls ValidateExpectedRows, which reads every row back and
 * asserts that table and cache match exactly. TestUpdateQueries calls the helpers in a fixed order
 * because the update and filtered-delete steps look up rows by MyString values that TestInsertRows
 * creates and the earlier steps change. The tests that reach the database are marked Ignore and
 * need a reachable server holding Table1.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Expressions;
using Sage.Query.Engine.DataProvider.MySql;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using Sage.Query.Engine.Expression;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.Query.Engine.Tests
{
    [TestClass]
    public class WriteQueryTests
    {
        /// <summary>
        /// Assigned as the Configuration of every provider GetTestProvider creates, so all queries
        /// in this class share this database.
        /// </summary>
        public const string ConnectionString = "Data Source=localhost;port=3306;Initial Catalog=QueryEngineTests;User ID=<user>;Password=<password>";
        // Name of the table that the test exercises.
        private const string TestTableName = "Table1";
        private const string TestDataProviderName = "MySQL Test Provider";

        // Test row object.
        private class TestTableRow
        {
            /// <summary>
            /// ValidateExpectedRows selects columns in this order and finds each column's reader
            /// ordinal with Array.IndexOf on this array, so every name read there must be listed
            /// here.
            /// </summary>
            public static string[] FieldNames = {"PrimaryKey", "MyString", "MyInteger", "MyNullInteger", "MyDecimal", "MyDateTime", "MyTimestamp"};
            public const string PrimaryKeyName = "PrimaryKey";
            public const string MyStringName = "MyString";
            public const string MyIntegerName = "MyInteger";
            public const string MyNullIntegerName = "MyNullInteger";
            public const string MyDecimalName = "MyDecimal";
            public const string MyDateTimeName = "MyDateTime";
            public const string MyTimestampName = "MyTimestamp";

            /// <summary>
            /// Left at zero until InsertRowIntoTestTable copies query.LastInsertId into it; the
            /// cache is keyed by this value.
            /// </summary>
            public UInt64 PrimaryKey;
            public string MyString;
            public int MyInteger;
            public int? MyNullInteger;
            public decimal MyDecimal;
            public DateTime MyDateTime;
            /// <summary>
            /// Read back from the database but never inserted and never compared by Equals, so its
            /// value has no effect on validation.
            /// </summary>
            public DateTime MyTimestamp;

            /// <summary>
            /// Compares every field except MyTimestamp; nullable integers match when both are null
            /// or equal, and MyDateTime matches when this row's value minus the other's is under
            /// one second, e.g. 12:30:00.4 against 12:30:00 gives 0.4. Throws if this row's
            /// MyString is null.
            /// </summary>
            public bool Equals(TestTableRow other)
            {
                return PrimaryKey == other.PrimaryKey &&
                    MyString.Equals(other.MyString) &&
                    MyInteger == other.MyInteger &&
                    (MyNullInteger.Equals(other.MyNullInteger)) &&
                    MyDecimal == other.MyDecimal &&
                    MyDateTime.Subtract(other.MyDateTime).TotalSeconds < 1;
            }
        }

        // Cache of the expected rows in the table.
        private Dictionary<UInt64, TestTableRow> _oTestRows = new Dictionary<UInt64, TestTableRow>();

        /// <summary>
        /// Clears the table first so the cache starts empty and matches it. The second
        /// TestUpdateDelta still finds exactly one row, because TestUpdateQuery1 renamed a
        /// different row and the filtered delete removed a different row again.
        /// </summary>
        [TestMethod, Ignore]
        public void TestUpdateQueries()
        {
            // Clear the table.
            TestDeleteAll();

            // Insert the sample rows.
            TestInsertRows();
        
            // Test delta updates.
            TestUpdateDelta();

            // Test user defined query.
            TestUpdateQuery1();

            // Update all rows.
            TestUpdateAll();

            // Delete filtered.
            TestDeleteFiltered();

            // Test delta updates.
            TestUpdateDelta();

            // Clear the table.
            TestDeleteAll();
        }

        [TestMethod, Ignore]
        public void TestDeleteAll()
        {
            // Setup write query.
            IDeleteQuery query = new QueryEngine().CreateDeleteQuery();
            // No Filter is set, so the delete removes every row, which is why the whole cache is
            // cleared afterwards.
            query.DataProvider = GetTestProvider();
            query.Table = new Table();
            query.Table.Name = TestTableName;

            // Run query and compare result with expecation.
            query.Run(new ExpressionEnvironment(true));

            // Clear local copy of expected table.
            _oTestRows.Clear();

            // Validate that the database is correct.
            ValidateExpectedRows(_oTestRows);
        }

        public void TestDeleteFiltered()
        {
            // Setup write query.
            IDeleteQuery query = new QueryEngine().CreateDeleteQuery();
            query.DataProvider = GetTestProvider();
            query.Table = new Table();
            query.Table.Name = TestTableName;
            // The filter compares MyString for equality, and the cache loop below uses the same
            // value and comparison to decide which keys to drop.
            query.Filter = new Filter(ExpressionLibrary.Parse(@"MyString = ""George Harrison"""));

            // Run query and compare result with expecation.
            int nRowsDeleted = query.Run(new ExpressionEnvironment(true));

            // Keys are collected first and removed in a second loop because removing from a
            // Dictionary while enumerating its Values throws InvalidOperationException.
            List<UInt64> oKeysToDelete = new List<ulong>();
            foreach (TestTableRow row in _oTestRows.Values)
            {
                if (row.MyString == "George Harrison")
                {
                    oKeysToDelete.Add(row.PrimaryKey);
                }
            }

            foreach (UInt64 nKeyToDelete in oKeysToDelete)
            {
                _oTestRows.Remove(nKeyToDelete);
            }

            // Verify the expected number of rows were deleted.
            Assert.AreEqual(oKeysToDelete.Count, nRowsDeleted, "Delete row count was not as expected.");

            // Validate that the database is correct.
            ValidateExpectedRows(_oTestRows);
        }

        // Add several rows to the table.
        public void TestInsertRows()
        {
            // The four rows cover edge values: int.MaxValue, a negative integer, zero,
            // DateTime.MaxValue and DateTime.MinValue, and a negative decimal. Only the second row
            // sets MyNullInteger, so the others are inserted without it and are expected back as
            // null.
            TestTableRow oRow = new TestTableRow();
            oRow.MyString = "John Lennon";
            oRow.MyInteger = 123;
            oRow.MyDecimal = 1.5m;
            oRow.MyDateTime = new DateTime(2007, 1, 1, 12, 30, 0);
            InsertRowIntoTestTable(oRow);

            // A new object is needed for each row because the cache keeps the reference passed to
            // InsertRowIntoTestTable; reusing one object would make every cache entry the same
            // row.
            oRow = new TestTableRow();
            oRow.MyString = "Paul McCartney";
            oRow.MyInteger = 0;
            oRow.MyDecimal = 0;
            oRow.MyNullInteger = 10;
            oRow.MyDateTime = new DateTime(1970, 1, 1, 12, 30, 0);
            InsertRowIntoTestTable(oRow);

            oRow = new TestTableRow();
            oRow.MyString = "George Harrison";
            oRow.MyInteger = int.MaxValue;
            oRow.MyDecimal = 100000000.00m;
            oRow.MyDateTime = DateTime.MaxValue;
            InsertRowIntoTestTable(oRow);

            oRow = new TestTableRow();
            oRow.MyString = "Ringo Starr";
            oRow.MyInteger = -50;
            oRow.MyDecimal = -20.99m;
            oRow.MyDateTime = DateTime.MinValue;
            InsertRowIntoTestTable(oRow);

            // Validate that the database is correct.
            ValidateExpectedRows(_oTestRows);
        }

        public void TestUpdateQuery1()
        {
            // Create query.
            IUpdateQuery query = new QueryEngine().CreateUpdateQuery();
            query.DataProvider = GetTestProvider();
            query.Table = new Table();
            query.Table.Name = TestTableName;
            // Targets the second inserted row and sets all five non-key columns; after it runs
            // that MyString value no longer exists, so running this step a second time would
            // affect 0 rows and fail the count assertion.
            query.Filter = new Filter(ExpressionLibrary.Parse(@"MyString = ""Paul McCartney"""));
            query.Assignments.Add(GetAssignment(TestTableRow.MyStringName, "Walrus"));
            query.Assignments.Add(GetAssignment(TestTableRow.MyIntegerName, 4000));
            query.Assignments.Add(GetAssignment(TestTableRow.MyNullIntegerName, 5000));
            query.Assignments.Add(GetAssignment(TestTableRow.MyDecimalName, 6000m));
            query.Assignments.Add(GetAssignment(TestTableRow.MyDateTimeName, new DateTime(2000, 1, 1)));

            // Run query.
            int nRowsAffected = query.Run(new ExpressionEnvironment(true));
            Assert.AreEqual(1, nRowsAffected);

            // Update row copy.
            foreach (TestTableRow row in _oTestRows.Values)
            {
                if (row.MyString == "Paul McCartney")
                {
                    row.MyString = "Walrus";
                    row.MyInteger = 4000;
                    row.MyNullInteger = 5000;
                    row.MyDecimal = 6000m;
                    row.MyDateTime = new DateTime(2000, 1, 1);
                }
            }

            // Validate that the database is correct.
            ValidateExpectedRows(_oTestRows);
        }

        public void TestUpdateDelta()
        {
            // Create query.
            IUpdateQuery query = new QueryEngine().CreateUpdateQuery();
            query.DataProvider = GetTestProvider();
            query.Table = new Table();
            query.Table.Name = TestTableName;
            query.Filter = new Filter(ExpressionLibrary.Parse(@"MyString = ""John Lennon"""));
            // The right side reads the column's current value, so the database increments in
            // place; e.g. 123 becomes 124, and the second call in TestUpdateQueries makes it 125.
            // Exactly one row must match the filter for the count assertion to hold.
            query.Assignments.Add((IAssignmentExpression)ExpressionLibrary.Parse(@"MyInteger := (MyInteger + 1)"));

            // Run query.
            int nRowsAffected = query.Run(new ExpressionEnvironment(true));
            Assert.AreEqual(1, nRowsAffected);

            // Update row copy.
            foreach (TestTableRow row in _oTestRows.Values)
            {
                if (row.MyString == "John Lennon")
                {
                    row.MyInteger++;
                }
            }

            // Validate that the database is correct.
            ValidateExpectedRows(_oTestRows);
        }

        public void TestUpdateAll()
        {
            // Create query.
            IUpdateQuery query = new QueryEngine().CreateUpdateQuery();
            query.DataProvider = GetTestProvider();
            query.Table = new Table();
            query.Table.Name = TestTableName;
            // No Filter is set, so every row receives the value, and the affected count must equal
            // the number of cached rows, which is 3 at this point in TestUpdateQueries.
            query.Assignments.Add(GetAssignment(TestTableRow.MyNullIntegerName, 23456));

            // Run query.
            int nRowsAffected = query.Run(new ExpressionEnvironment(true));

            // Update row copy.
            foreach (TestTableRow row in _oTestRows.Values)
            {
                row.MyNullInteger = 23456;
            }

            // Validate query affected correct table number.
            Assert.AreEqual(_oTestRows.Count, nRowsAffected, "Update all didn't affect the expected number of rows.");

            // Validate that the database is correct.
            ValidateExpectedRows(_oTestRows);
        }

        /// <summary>
        /// Assigns to a column the table does not have; the test passes only if Run throws
        /// MySqlException, so the assertion after Run is never reached when it passes.
        /// </summary>
        [TestMethod, Ignore, ExpectedException(typeof(MySql.Data.MySqlClient.MySqlException))]
        public void TestBadUpdateQuery()
        {
            IUpdateQuery query = new QueryEngine().CreateUpdateQuery();
            query.DataProvider = GetTestProvider();
            query.Table = new Table();
            query.Table.Name = TestTableName;
            query.Filter = new Filter(ExpressionLibrary.Parse(@"MyString = ""John Lennon"""));

            query.Assignments.Add((IAssignmentExpression)ExpressionLibrary.Parse(@"UnknownColumnName := 100"));

            // Run query.
            int nRowsAffected = query.Run(new ExpressionEnvironment(true));
            Assert.AreEqual(1, nRowsAffected);
        }

        [TestMethod]
        public void TestCommitInsert()
        {
        }

        [TestMethod]
        public void TestCancelInsert()
        {
        }

        [TestMethod]
        public void TestCommitUpdate()
        {
        }

        [TestMethod]
        public void TestCancelUpdate()
        {
        }

        [TestMethod]
        public void TestCommitDelete()
        {
        }

        [TestMethod]
        public void TestCancelDelete()
        {
        }

        [TestMethod]
        public void TestReadCommitted()
        {
        }

        #region Test Data Methods

        // Create a new insert query and add it to the test table.
        private void InsertRowIntoTestTable(TestTableRow row)
        {
            // Create insert query.
            IInsertQuery query = new QueryEngine().CreateInsertQuery();
            // PrimaryKey and MyTimestamp are not assigned, so the database fills them in; the
            // assigned key is read back from LastInsertId after the run.
            query.DataProvider = GetTestProvider();
            query.Table = new Table();
            query.Table.Name = TestTableName; 
            query.Assignments.Add(GetAssignment(TestTableRow.MyStringName, row.MyString));
            query.Assignments.Add(GetAssignment(TestTableRow.MyIntegerName, row.MyInteger));
            query.Assignments.Add(GetAssignment(TestTableRow.MyDecimalName, row.MyDecimal));
            query.Assignments.Add(GetAssignment(TestTableRow.MyDateTimeName, row.MyDateTime));

            // Exclude the timestamp column because it will get updated with the current time automatically.
            
            // Only insert a null integer if there is a non-null value.
            if (row.MyNullInteger.HasValue)
            {
                // Leaving out the assignment makes the database supply the column's default, which
                // the cache records as null for this row.
                query.Assignments.Add(GetAssignment(TestTableRow.MyNullIntegerName, row.MyNullInteger.Value));
            }

            // Run query.
            int nRowsAffected = query.Run(new ExpressionEnvironment(true));

            // Verify query returns insert value of one.
            Assert.AreEqual(1, nRowsAffected);

            // Add primary key field for future comparison.
            row.PrimaryKey = Convert.ToUInt64(query.LastInsertId);

            // Add test row to local test table.
            _oTestRows.Add(row.PrimaryKey, row);

            // Validate that the database is correct.
            ValidateExpectedRows(_oTestRows);
        }

        // Helper method to construct a literal expression from a value type.
        private IAssignmentExpression GetAssignment(string name, object value)
        {
            // Integers, unsigned longs and decimals become numeric literals from ToString, e.g.
            // 6000m gives "6000"; strings and DateTimes are turned into literal text by
            // GetLiteralExpression and parsed back into an expression.
            IExpression literalExpression;
            if (value is int || value is UInt64 || value is decimal)
                literalExpression = new NumericLiteralExpression(value.ToString(), 1, 1, 1, 1);
            else
                literalExpression = ExpressionLibrary.Parse(ExpressionLibrary.GetLiteralExpression(value));
            return new AssignmentExpression(new FieldExpression(name, 1, 1, 1, name.Length), literalExpression, 1, 1, 1, 1);
        }

        // Helper method to create a MySQL data provider for tests.
        private IDataProvider GetTestProvider()
        {
            // A fresh provider is built on every call, so queries share only the connection string
            // and provider name, not a provider instance.
            MySqlDataProvider dataProvider = new MySqlDataProvider();
            dataProvider.Configuration = ConnectionString;
            dataProvider.Name = TestDataProviderName;
            return dataProvider;
        }

        // Return the current row count in the test table.
        private int GetTestTableRowCount()
        {
            // Selects only PrimaryKey and counts rows by reading the reader to its end, then
            // closes it.
            IQuery query = new QueryEngine().CreateQuery();
            query.DataProviders.Add(GetTestProvider());
            ITable table = new Table();
            table.Name = TestTableName;
            query.DataObject = table;
            query.Properties.Add(new Property(ExpressionLibrary.Parse("PrimaryKey")));
            IRowReader dataRows = query.Run(new ExpressionEnvironment());
            int nExistingRowCount = 0;
            while (dataRows.Read())
                nExistingRowCount++;
            dataRows.Close();
            return nExistingRowCount;
        }

        // Check that the rows in the test table match the expected rows.
        private void ValidateExpectedRows(IDictionary<UInt64, TestTableRow> expectedRows)
        {
            IQuery query = new QueryEngine().CreateQuery();
            query.DataProviders.Add(GetTestProvider());
            ITable table = new Table();
            table.Name = TestTableName;
            query.DataObject = table;
            // Selects every column in FieldNames order, which is what makes Array.IndexOf below a
            // valid ordinal.
            foreach (string fieldName in TestTableRow.FieldNames)
                query.Properties.Add(new Property(ExpressionLibrary.Parse(fieldName)));

            IRowReader dataRows = query.Run(new ExpressionEnvironment());
            List<UInt64> oFoundKeys = new List<UInt64>();
            while (dataRows.Read())
            {
                TestTableRow row = new TestTableRow();
                // These casts unbox, so each column must come back as exactly the cast type; for
                // example, if PrimaryKey were returned as a signed Int64, the cast to UInt64 would
                // throw InvalidCastException.
                row.PrimaryKey = (UInt64)dataRows.GetValue(Array.IndexOf(TestTableRow.FieldNames, TestTableRow.PrimaryKeyName));
                row.MyString = (string)dataRows.GetValue(Array.IndexOf(TestTableRow.FieldNames, TestTableRow.MyStringName));
                row.MyInteger = (Int32)dataRows.GetValue(Array.IndexOf(TestTableRow.FieldNames, TestTableRow.MyIntegerName));
                object value = dataRows.GetValue(Array.IndexOf(TestTableRow.FieldNames, TestTableRow.MyNullIntegerName));
                // NULL columns arrive as DBNull.Value, not as a C# null, so they are mapped to a
                // null nullable integer before comparison.
                if (DBNull.Value == value)
                {
                    row.MyNullInteger = null;
                }
                else
                {
                    row.MyNullInteger = (Int32)value;
                }
                row.MyDecimal = (decimal)dataRows.GetValue(Array.IndexOf(TestTableRow.FieldNames, TestTableRow.MyDecimalName));
                row.MyDateTime = (DateTime)dataRows.GetValue(Array.IndexOf(TestTableRow.FieldNames, TestTableRow.MyDateTimeName));
                row.MyTimestamp = (DateTime)dataRows.GetValue(Array.IndexOf(TestTableRow.FieldNames, TestTableRow.MyTimestampName));
                
                TestTableRow expectedRow;
                // The three assertions check that each database row is expected, equal to its
                // cached copy and not seen before; together with the loop below they prove that
                // table and cache hold the same set of keys.
                Assert.IsTrue(expectedRows.TryGetValue(row.PrimaryKey, out expectedRow), string.Format("Unexpected database row with PK {0}", row.PrimaryKey));
                Assert.IsTrue(row.Equals(expectedRow), string.Format("Expected row did not match database row with PK {0}.", row.PrimaryKey));
                Assert.IsFalse(oFoundKeys.Contains(row.PrimaryKey), string.Format("A row with the PK {0} was already found in the database.", row.PrimaryKey));
                oFoundKeys.Add(row.PrimaryKey);
            }

            // Make sure we found all expected rows in the database.
            foreach (UInt64 nPrimaryKey in expectedRows.Keys)
            {
                // Catches cached rows that the database lacks, which the per-row checks above
                // cannot detect.
                Assert.IsTrue(oFoundKeys.Contains(nPrimaryKey), string.Format("Expected row with PK {0} was not found in the database.", nPrimaryKey));
            }
            
        }
        #endregion
    }
}
