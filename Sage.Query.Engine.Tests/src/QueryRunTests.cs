using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Expression;
using Sage.Query.Engine.DataProvider.SqlServer;

namespace Sage.Query.Engine.Tests
{
  /// <summary>
  /// These tests validate that queries perform correctly, these use sql server instances
  /// to perform the processing in order to establish a query processor.
  /// </summary>
  [TestClass]
  public class QueryRunTests
  {
    #region Private Attributes
    /// <summary>
    /// These four rows are expected in the test table, in this order, when it is read without
    /// sorting.
    /// </summary>
    private static object[] _oRow_0 = { "a", 8, 6M };
    private static object[] _oRow_1 = { "b", 4, 7M };
    private static object[] _oRow_2 = { "c", 9, 1M };
    private static object[] _oRow_3 = { "d", 2, 2M };

    /// <summary>
    /// Expected results for Concat(MyString, "Fish"), MyInteger - MyDecimal and MyDecimal; for
    /// example, 8 - 6 = 2, 4 - 7 = -3, 9 - 1 = 8 and 2 - 2 = 0, all as decimals.
    /// </summary>
    private static object[] _oRowa_0 = { "aFish", 2M, 6M };
    private static object[] _oRowa_1 = { "bFish", -3M, 7M };
    private static object[] _oRowa_2 = { "cFish", 8M, 1M };
    private static object[] _oRowa_3 = { "dFish", 0M, 2M };

    /// <summary>
    /// Uses the local default instance and the "test" database, signing in with the current Windows
    /// account.
    /// </summary>
    private string _strConnectionString = "Data Source=.;Initial Catalog=test;Integrated Security=SSPI";
    #endregion

    /// <summary>
    /// Tests that a query run task works within the client server architecture
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryRun()
    {
      using (IRowReader reader = CommonQueryParse("SELECT MyString, MyInteger, MyDecimal FROM MyObject").Run(null))
      {
        VerifyRow(reader, _oRow_0);
        VerifyRow(reader, _oRow_1);
        VerifyRow(reader, _oRow_2);
        VerifyRow(reader, _oRow_3);
      }
    }

    /// <summary>
    /// Tests that an in query function can be run within the client server architecture
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryRunFunction()
    {
      using (IRowReader reader = CommonQueryParse("SELECT Concat(MyString, \"Fish\"), MyInteger - MyDecimal, MyDecimal FROM MyObject").Run(null))
      {
        VerifyRow(reader, _oRowa_0);
        VerifyRow(reader, _oRowa_1);
        VerifyRow(reader, _oRowa_2);
        VerifyRow(reader, _oRowa_3);
      }
    }

    /// <summary>
    /// This tests the where clause within client server architecture
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryRunWhere()
    {
      using (IRowReader reader = CommonQueryParse("SELECT Concat(MyString, \"Fish\"), MyInteger - MyDecimal, MyDecimal FROM MyObject WHERE MyInteger > 2").Run(null))
      {
        // MyInteger > 2 keeps 8, 4 and 9 and drops row d, which has MyInteger 2.
        VerifyRow(reader, _oRowa_0);
        VerifyRow(reader, _oRowa_1);
        VerifyRow(reader, _oRowa_2);
      }
    }

    /// <summary>
    /// Tests a where clause, but in this instance it is applied to the function specified
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryRunFunctionWhere()
    {
      using (IRowReader reader = CommonQueryParse("SELECT Concat(MyString, \"Fish\"), MyInteger - MyDecimal,"
                                                                          + "  MyDecimal FROM MyObject WHERE MyInteger > 2 AND Concat(MyString, \"Fish\") <> \"cFish\"").Run(null))
      {
        // Of the rows that pass MyInteger > 2, "cFish" is then excluded, which leaves rows a and
        // b.
        VerifyRow(reader, _oRowa_0);
        VerifyRow(reader, _oRowa_1);
      }
    }

    /// <summary>
    /// Validates a complex where/and clause where a function is used to compare against the data
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryRunFunctionWhere2()
    {
      using (IRowReader reader = CommonQueryParse("SELECT Concat(MyString, \"Fish\"), MyInteger - MyDecimal,"
                                                                                                                + "  MyDecimal FROM MyObject WHERE (MyInteger > 2 AND Concat(MyString, \"Fish\") <> \"cFish\") OR Concat(MyString, \"Fish\") = \"dFish\"").Run(null))
      {
        // The OR brings row d back in through "dFish", so the result is a, b and d.
        VerifyRow(reader, _oRowa_0);
        VerifyRow(reader, _oRowa_1);
        VerifyRow(reader, _oRowa_3);
      }
    }

    /// <summary>
    /// Tests that the sort ability works in the client server architecture
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryRunSort()
    {
      using (IRowReader reader = CommonQueryParse("SELECT MyString, MyInteger, MyDecimal FROM MyObject ORDER BY MyInteger").Run(null))
      {
        // Ascending MyInteger: 2, 4, 8, 9, which is rows d, b, a, c.
        VerifyRow(reader, _oRow_3);
        VerifyRow(reader, _oRow_1);
        VerifyRow(reader, _oRow_0);
        VerifyRow(reader, _oRow_2);
      }
    }

    /// <summary>
    /// Validates that the sort ability works when sorting by a function that is in the row projection, ascending
    /// order
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryRunSortFunction()
    {
      using (IRowReader reader = CommonQueryParse("SELECT MyString, MyInteger, MyDecimal FROM MyObject ORDER BY MyInteger / 2").Run(null))
      {
        VerifyRow(reader, _oRow_3);
        VerifyRow(reader, _oRow_1);
        VerifyRow(reader, _oRow_0);
        VerifyRow(reader, _oRow_2);
      }
    }

    /// <summary>
    /// Verifies that the sort ability works reversing when sorting by a function, this one is descending
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryRunSortFunction2()
    {
      using (IRowReader reader = CommonQueryParse("SELECT MyString, MyInteger, MyDecimal FROM MyObject ORDER BY MyInteger / 2 DESC").Run(null))
      {
        // MyInteger / 2 gives a 4, b 2, c 4 (from 4.5 if the division is integer) and d 1; a and c
        // tie, and a is expected first.
        VerifyRow(reader, _oRow_0);
        VerifyRow(reader, _oRow_2);
        VerifyRow(reader, _oRow_1);
        VerifyRow(reader, _oRow_3);
      }
    }

    /// <summary>
    /// Verifies that the sort ability works reversing when sorting by a function.
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryRunSortFunction3()
    {
      using (IRowReader reader = CommonQueryParse("SELECT MyString, MyInteger, MyDecimal FROM MyObject ORDER BY Pow(MyInteger, 2) DESC").Run(null))
      {
        // The squares are 64, 16, 81 and 4, so in descending order the rows come as c, a, b, d.
        VerifyRow(reader, _oRow_2);
        VerifyRow(reader, _oRow_0);
        VerifyRow(reader, _oRow_1);
        VerifyRow(reader, _oRow_3);
      }
    }

    /// <summary>
    /// Verifies a model row with the object array.
    /// </summary>
    /// <param name="reader">The model row, the query results</param>
    /// <param name="values">The values to verify within the row</param>
    private void VerifyRow(IRowReader reader, object[] values)
    {
      // Each call moves on one row, so the calls have to be made in the expected row order.
      Assert.IsTrue(reader.Read(), "End of results");

      for (int i = 0; i < values.Length; ++i)
      {
        // Compares only as many columns as the expected array holds; the values must match by type
        // as well as by value.
        Assert.AreEqual(values[i], reader.GetValue(i), "Field value mismatch");
      }
    }

    /// <summary>
    /// Run a query by parsing
    /// </summary>
    /// <param name="expression">The query expression</param>
    /// <returns>The populated query model ready for running</returns>
    private IQuery CommonQueryParse(string expression)
    {
      QueryEngine engine = new QueryEngine();

      IQuery query = engine.CreateQuery();

      // Only this test helper attaches the SQL Server provider; the parser tests never reach a
      // database.
      query.DataProviders.Add(new SqlServerDataProvider());
      query.DataProviders[0].Configuration = _strConnectionString;

      QueryExpression parser = new QueryExpression();
      parser.Parse(query, expression);

      return query;
    }
  }
}
