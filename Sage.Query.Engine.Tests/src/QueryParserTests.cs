using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Expressions;
using Sage.Query.Engine.Expression;
using Sage.Query.Engine.Model;
using System;

namespace Sage.Query.Engine.Tests
{
  /// <summary>
  /// These tests validate that queries are parsed correctly into the model, the process of running
  /// the queries is tested elsewhere
  /// </summary>
  [TestClass]
  public class QueryParserTests
  {
    /// <summary>
    /// Tests the parser's where clause ability
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryParserWhere()
    {
      // A shared helper that builds a fresh engine and query per call, so no state carries between
      // tests.
      IQuery query = CommonQueryParse("SELECT MyString, MyInteger, MyDecimal FROM MyObject WHERE MyInteger > 1");

      CommonFieldExpressionValidate(query.Properties);

      Assert.IsTrue(query.Filter != null, "No Filter");

      // The literal must compare equal to a boxed int 1; a literal parsed as long or decimal would
      // fail, because object equality is type-sensitive.
      VerifyExpression(query.Filter.Expression, "MyInteger", typeof(IGreaterThanExpression), 1);
    }

    /// <summary>
    /// Tests the parser's where clause and multiple condition ability
    /// </summary>
    [TestMethod]
    [Ignore]
    public void TestQueryParserWhere2()
    {
      IQuery query = CommonQueryParse("SELECT MyString, MyInteger, MyDecimal FROM MyObject WHERE MyInteger > 1 AND MyInteger < 10");

      CommonFieldExpressionValidate(query.Properties);

      Assert.IsTrue(query.Filter != null, "No Filter");

      IFilter filter = query.Filter;

      // Two conditions joined by AND must come back as a single And node, with each comparison as
      // a child.
      Assert.IsTrue(filter.Expression is IAndExpression, "Filter expression type mismatch");

      // Children keep source order: index 0 is the "> 1" comparison and index 1 is the "< 10"
      // comparison.
      VerifyExpression(filter.Expression.Children[0], "MyInteger", typeof(IGreaterThanExpression), 1);

      VerifyExpression(filter.Expression.Children[1], "MyInteger", typeof(ILessThanExpression), 10);
    }

    /// <summary>
    /// Validates a received expression
    /// </summary>
    /// <param name="expression">The expression being validated</param>
    /// <param name="field">The field that is expected as the name for a FieldExpression</param>
    /// <param name="operatorType">The expected type of the expression</param>
    /// <param name="value">The expected value for the literal</param>
    private void VerifyExpression(IExpression expression, string field, Type operatorType, object value)
    {
      Assert.IsTrue(expression != null, "No Filter Expression");

      // IsAssignableFrom accepts any concrete class implementing the expected interface, not only
      // one exact type.
      Assert.IsTrue(operatorType.IsAssignableFrom(expression.GetType()), "Filter Expression Type mismatch");

      if (typeof(ILessThanExpression) == operatorType)
      {
        Assert.IsTrue(expression is ILessThanExpression, "Filter expression type mismatch");
      }
      else if (typeof(IGreaterThanExpression) == operatorType)
      {
        Assert.IsTrue(expression is IGreaterThanExpression, "Filter expression type mismatch");
      }

      // Only binary operators have their operands checked; for any other expression, the type
      // check above is the whole test.
      if (expression is IBinaryOperatorExpression)
      {
        IBinaryOperatorExpression item = expression as IBinaryOperatorExpression;

        // Both comparisons in these queries put the column on the left and the constant on the
        // right, so a parser that swapped the operands would fail here.
        Assert.IsTrue(item.Lhs is IFieldExpression, "Left hand expression is not a Field");
        Assert.IsTrue(item.Rhs is ILiteralExpression, "Right hand expression is not a Literal");

        IFieldExpression fieldItem = item.Lhs as IFieldExpression;
        ILiteralExpression literalItem = item.Rhs as ILiteralExpression;

        Assert.AreEqual(fieldItem.FieldName, field, "Filter Name mistmatch");
        // Assert.AreEqual on objects uses Equals, so the literal's runtime type must match the
        // expected value's type as well as its number.
        Assert.AreEqual(literalItem.Value, value, "Filter Value mistmatch");
      }
    }

    /// <summary>
    /// Tests the parser's select from parsing ability
    /// </summary>
    [TestMethod]
    public void TestQueryParserSelectFrom()
    {
      IQuery query = CommonQueryParse("SELECT MyString, MyInteger, MyDecimal FROM MyObject");
      CommonFieldExpressionValidate(query.Properties);
    }

    /// <summary>
    /// Tests the parser's select from parsing ability with properties that are fully qualified
    /// </summary>
    [TestMethod]
    public void TestQueryParserSelectFrom2()
    {
      IQuery query = CommonQueryParse("SELECT MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal FROM MyObject");

      // Qualified names are expected to stay whole, e.g. "MyObject.MyString", rather than being
      // reduced to the bare column.
      CommonFieldExpressionValidate2(query.Properties);
    }

    /// <summary>
    /// Common code to validate the fully qualified properties above
    /// </summary>
    /// <param name="properties">The properties from the query</param>
    private void CommonFieldExpressionValidate2(IProperties properties)
    {
      // Builds each expected name as table, dot, column, e.g. "MyObject.MyInteger".
      VerifyFieldExpressions(properties, "MyObject", new string[] { "MyString", "MyInteger", "MyDecimal" });
    }

    /// <summary>
    /// Common code to parse a query expression and return the resulting query
    /// </summary>
    /// <param name="expression">The query expression to parse</param>
    /// <returns>The model query object that was populated by the parsing process</returns>
    private IQuery CommonQueryParse(string expression)
    {
      QueryEngine engine = new QueryEngine();

      IQuery query = engine.CreateQuery();

      QueryExpression parser = new QueryExpression();
      // Parse fills in the query passed to it, and that query is what gets inspected; the parser's
      // own state is not.
      parser.Parse(query, expression);

      return query;
    }

    /// <summary>
    /// Common code to validate the mywstring, myinteger, mydecimal fields from the parser tests
    /// </summary>
    /// <param name="properties">The properties of the query</param>
    private void CommonFieldExpressionValidate(IProperties properties)
    {
      // A null prefix means the names are expected unqualified, e.g. "MyString".
      VerifyFieldExpressions(properties, null, new string[] { "MyString", "MyInteger", "MyDecimal" });
    }

    /// <summary>
    /// Tests that the parser can understand the Top convention.
    /// </summary>
    [TestMethod]
    public void TestQueryParserTop()
    {
      IQuery query = CommonQueryParse("SELECT TOP 10 MyString, MyInteger, MyDecimal FROM MyObject");
      CommonFieldExpressionValidate(query.Properties);

      // TOP n becomes the row limit; here 10.
      Assert.AreEqual(query.MaxResults, 10, "Top n value mismatch");
    }

    /// <summary>
    /// Tests that the parser can understand the All convention.
    /// </summary>
    [TestMethod]
    public void TestQueryParserAll()
    {
      IQuery query = CommonQueryParse("SELECT ALL MyString, MyInteger, MyDecimal FROM MyObject");

      // With ALL and no TOP, the limit is expected to stay at 0.
      Assert.AreEqual(query.MaxResults, 0, "Top n value mismatch");
    }

    /// <summary>
    /// Tests the sql style sort (Order By) ability
    /// </summary>
    [TestMethod]
    public void TestQueryParserSort()
    {
      IQuery query = CommonQueryParse("SELECT MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal, MyObject2.MyString " +
        "FROM MyObject INNER JOIN MyObject2 ON MyObject.A = MyObject2.B ORDER BY MyObject.MyInteger");

      CommonFieldExpressionValidate2(query.Properties);

      // Starts at property index 3 because the three MyObject columns come first and occupy
      // indices 0 to 2.
      VerifyFieldExpressions2(3, query.Properties, "MyObject2", new string[] { "MyString" });

      // A single INNER JOIN becomes the query's data object, with MyObject on the left and
      // MyObject2 on the right.
      VerifyJoin(query.DataObject, "MyObject", null, "A", JoinType.Inner, "MyObject2", null, "B");

      // With no ASC or DESC given, the sort is expected to be ascending.
      VerifySort(query.Sorts, 0, "MyObject", "MyInteger", true);
    }

    /// <summary>
    /// Tests the sql style sort (Order By) ability with a 2 table join
    /// </summary>
    [TestMethod]
    public void TestQueryParserJoin2()
    {
      // Two joins chained in one FROM clause; only the projection and the sort are checked here,
      // not the join tree.
      IQuery query = CommonQueryParse("SELECT MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal, MyObject2.MyString " +
        "FROM MyObject INNER JOIN MyObject2 ON MyObject.A = MyObject2.B INNER JOIN MyObject ON MyObject2.B = MyObject.C ORDER BY MyObject.MyInteger");

      CommonFieldExpressionValidate2(query.Properties);

      VerifyFieldExpressions2(3, query.Properties, "MyObject2", new string[] { "MyString" });

      VerifySort(query.Sorts, 0, "MyObject", "MyInteger", true);
    }

    /// <summary>
    /// Tests the sql style sort (Order By) ability with a 2 table join
    /// </summary>
    [TestMethod]
    public void TestQueryParserJoin3()
    {
      // Adds a CROSS JOIN after two inner joins; again only the projection and the sort are
      // checked.
      IQuery query = CommonQueryParse("SELECT MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal, MyObject2.MyString " +
        "FROM MyObject INNER JOIN MyObject2 ON MyObject.A = MyObject2.B INNER JOIN MyObject ON MyObject2.B = MyObject.C CROSS JOIN MyObject3 ORDER BY MyObject.MyInteger");

      CommonFieldExpressionValidate2(query.Properties);

      VerifyFieldExpressions2(3, query.Properties, "MyObject2", new string[] { "MyString" });

      VerifySort(query.Sorts, 0, "MyObject", "MyInteger", true);
    }

    /// <summary>
    /// Tests the sql style sort (Order By) ability with their asc ordering
    /// </summary>
    [TestMethod]
    public void TestQueryParserSortAsc()
    {
      IQuery query = CommonQueryParse("SELECT MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal FROM MyObject ORDER BY MyObject.MyInteger ASC");

      CommonFieldExpressionValidate2(query.Properties);

      VerifySort(query.Sorts, 0, "MyObject", "MyInteger", true);
    }

    /// <summary>
    /// Tests the sql style ascending sort against 2 orders
    /// </summary>
    [TestMethod]
    public void TestQueryParserSortMultiple()
    {
      IQuery query = CommonQueryParse("SELECT MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal FROM MyObject ORDER BY MyObject.MyInteger, MyObject.MyDecimal DESC");

      CommonFieldExpressionValidate2(query.Properties);

      VerifySort(query.Sorts, 0, "MyObject", "MyInteger", true);
      // Sorts keep their clause order, and DESC applies only to the column it follows, so
      // MyInteger stays ascending.
      VerifySort(query.Sorts, 1, "MyObject", "MyDecimal", false);
    }

    /// <summary>
    /// Tests the sql style descending sort
    /// </summary>
    [TestMethod]
    public void TestQueryParserSortDesc()
    {
      IQuery query = CommonQueryParse("SELECT MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal FROM MyObject ORDER BY MyObject.MyInteger DESC");

      CommonFieldExpressionValidate2(query.Properties);

      VerifySort(query.Sorts, 0, "MyObject", "MyInteger", false);
    }

    /// <summary>
    /// Tests the parser's group by clause
    /// </summary>
    [TestMethod]
    public void TestQueryParserGroupBy()
    {
      IQuery query = CommonQueryParse("SELECT MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal " +
                                                                               "FROM MyObject GROUP BY MyObject.MyString");

      CommonFieldExpressionValidate2(query.Properties);

      VerifyGroup(query.Groups, 0, "MyObject", "MyString");
    }

    /// <summary>
    /// Verifies the group by clause
    /// </summary>
    /// <param name="groups">The collection of grouped by columns</param>
    /// <param name="index">The index of the group to check</param>
    /// <param name="table">The expected table name of the group</param>
    /// <param name="column">The expected column name to group on</param>
    private void VerifyGroup(IGroups groups, int index, string table, string column)
    {
      // Checks the count first, so a missing group fails with a clear message instead of an index
      // error.
      Assert.IsTrue(groups.Count > index, "Invalid Group index");

      IGroup item = groups[index];

      // Group entries are wrapped properties, and the column name is read from the field
      // expression inside them.
      Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(item.Property.Expression.GetType()), "Property is not a Field Expression");

      Assert.AreEqual(FormatField(table, column), ((IFieldExpression)item.Property.Expression).FieldName, "Property name mismatch");
    }

    /// <summary>
    /// Verifies the sort clause
    /// </summary>
    /// <param name="sorts">The collection of sorted columns</param>
    /// <param name="index">The index within the sorts collection to check</param>
    /// <param name="table">The expected table name in the sort</param>
    /// <param name="column">The expected column name in the sort</param>
    /// <param name="ascending">The expected sorted order</param>
    private void VerifySort(ISorts sorts, int index, string table, string column, bool ascending)
    {
      // Checks the count first, so a missing sort fails with a clear message instead of an index
      // error.
      Assert.IsTrue(sorts.Count > index, "Invalid Sort index");

      ISort item = sorts[index];

      Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(item.Property.Expression.GetType()), "Property is not a Field Expression");

      Assert.AreEqual(FormatField(table, column), ((IFieldExpression)item.Property.Expression).FieldName, "Property name mismatch");
      Assert.AreEqual(ascending, item.Ascending, "Sort order mismatch");
    }

    /// <summary>
    /// Validates the sql style inner join sytanx
    /// </summary>
    [TestMethod]
    public void TestQueryParserInnerJoin()
    {
      IQuery query = CommonQueryParse("SELECT ALL MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal, MyObject2.MyString " +
                                      "FROM MyObject INNER JOIN MyObject2 ON MyObject.A = MyObject2.B");

      // ALL combined with a join must still leave the limit at 0.
      Assert.AreEqual(query.MaxResults, 0, "Top n value mismatch");

      VerifyJoin(query.DataObject, "MyObject", null, "A", JoinType.Inner, "MyObject2", null, "B");
    }

    /// <summary>
    /// Validates a sql style left outer join statement
    /// </summary>
    [TestMethod]
    public void TestQueryParserLeftOuterJoin()
    {
      IQuery query = CommonQueryParse("SELECT MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal, MyObject2.MyString " +
                                      "FROM MyObject LEFT OUTER JOIN MyObject2 ON MyObject.A = MyObject2.B");

      VerifyJoin(query.DataObject, "MyObject", null, "A", JoinType.Left, "MyObject2", null, "B");
    }

    /// <summary>
    /// Validates a sql style inner join syntax that includes aliasing
    /// </summary>
    [TestMethod]
    public void TestQueryParserInnerJoinAlias()
    {
      IQuery query = CommonQueryParse("SELECT ALL MyObject.MyString, MyObject.MyInteger, MyObject.MyDecimal, MyObject2.MyString " +
                                      "FROM MyObject AS D INNER JOIN MyObject2 AS E ON D.A = E.B");

      Assert.AreEqual(query.MaxResults, 0, "Top n value mismatch");

      // With aliases in use, key names are expected as alias.column, e.g. "D.A" and "E.B", while
      // the alias is also kept on each table.
      VerifyJoin(query.DataObject, "MyObject", "D", "A", JoinType.Inner, "MyObject2", "E", "B");
    }

    /// <summary>
    /// Validates that a compound key >1 column can be established
    /// </summary>
    [TestMethod]
    public void TestQueryParserCompoundKey()
    {
      IQuery query = CommonQueryParse("SELECT MyObject.MyString " +
                                      "FROM MyObject INNER JOIN MyObject2 ON MyObject.Field1 = MyObject2.Field1 AND MyObject.Field2 = MyObject2.Field2");

      // Two ANDed key pairs in the ON clause become two join keys, index 0 and index 1, in source
      // order.
      VerifyJoin(query.DataObject, "MyObject", null, "Field1", JoinType.Inner, "MyObject2", null, "Field1", 0);
      VerifyJoin(query.DataObject, "MyObject", null, "Field2", JoinType.Inner, "MyObject2", null, "Field2", 1);
    }

    /// <summary>
    /// Validates that a sql style order by clause can be established, the column can be termed the lookup column
    /// and also sorted on.
    /// </summary>
    [TestMethod]
    public void TestQueryParserOrderBy()
    {
      // Mixes DISTINCT, a string concatenation with an AS alias, a WHERE clause and ORDER BY; only
      // counts and node types are checked.
      IQuery query = CommonQueryParse("SELECT DISTINCT NOMINAL_LEDGER.ACCOUNT_REF, NOMINAL_LEDGER.ACCOUNT_REF+ \" \" + " +
        "NOMINAL_LEDGER.NAME AS LookupDescriptionAXZYF1 FROM NOMINAL_LEDGER WHERE NOMINAL_LEDGER.ACCOUNT_TYPE = 2 ORDER BY NOMINAL_LEDGER.ACCOUNT_REF");

      // Two properties: the plain column and the aliased concatenation.
      Assert.AreEqual(2, query.Properties.Count);
      // With no join, the data object is expected to be a single table.
      Assert.IsTrue(typeof(ITable).IsAssignableFrom(query.DataObject.GetType()));
      Assert.IsTrue(typeof(IEqualityExpression).IsAssignableFrom(query.Filter.Expression.GetType()));
      Assert.AreEqual(1, query.Sorts.Count);
    }

    /// <summary>
    /// Verifies the joins that establish the relationship between two tables
    /// </summary>
    /// <param name="dataSource">The data source object, could either be a table or a join</param>
    /// <param name="leftTable">The left table name of the join key relationship</param>
    /// <param name="leftAlias">The left table alias name of the join key relationship</param>
    /// <param name="leftColumn">The left column name of the join key relationship</param>
    /// <param name="type">The join type</param>
    /// <param name="rightTable">The right table name of the join key relationship</param>
    /// <param name="rightAlias">The right table alias name of the join key relationship</param>
    /// <param name="rightColumn">The right column name of the join key relationship</param>
    private void VerifyJoin(IDataObject dataSource, string leftTable, string leftAlias, string leftColumn, JoinType type, string rightTable, string rightAlias, string rightColumn)
    {
      // Checks only the first join key, index 0.
      VerifyJoin(dataSource, leftTable, leftAlias, leftColumn, type, rightTable, rightAlias, rightColumn, 0);
    }

    /// <summary>
    /// Verifies the join keys
    /// </summary>
    /// <param name="dataSource">The datasource to verify on</param>
    /// <param name="leftTable">The left table name</param>
    /// <param name="leftAlias">The left table alias name</param>
    /// <param name="leftColumn">The left table column name</param>
    /// <param name="type">The join type</param>
    /// <param name="rightTable">The right table name</param>
    /// <param name="rightAlias">The right table alias name</param>
    /// <param name="rightColumn">The right table column name</param>
    /// <param name="joinKey">The join key on which to evaluate, a0 represents he order of the join keys being tested</param>
    private void VerifyJoin(IDataObject dataSource, string leftTable, string leftAlias, string leftColumn, JoinType type, string rightTable, string rightAlias, string rightColumn, int joinKey)
    {
      // Requires the concrete Join class; any other data object gives null here and fails the next
      // assert.
      IJoin item = dataSource as Join;

      Assert.IsNotNull(item, "Data source is not a join");
      Assert.AreEqual(item.JoinType, type, "Invalid Join Type");
      Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(item.JoinKeys[joinKey].LeftKey.GetType()), "Left Property is not a Field Expression");
      Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(item.JoinKeys[joinKey].RightKey.GetType()), "Right Property is not a Field Expression");
      // Both sides must be Table instances; a nested join on either side would throw
      // InvalidCastException on this cast.
      Assert.AreEqual(leftAlias, ((Table)item.LeftObject).Alias, "Left Alias mismatch");
      Assert.AreEqual(rightAlias, ((Table)item.RightObject).Alias, "Left Alias mismatch");
      // When an alias is given, the key is expected to use it instead of the table name, e.g.
      // "D.A" rather than "MyObject.A".
      Assert.AreEqual(FormatField((leftAlias ?? leftTable), leftColumn), ((IFieldExpression)item.JoinKeys[joinKey].LeftKey).FieldName, "Left Property name mismatch");
      Assert.AreEqual(FormatField((rightAlias ?? rightTable), rightColumn), ((IFieldExpression)item.JoinKeys[joinKey].RightKey).FieldName, "Right Property name mismatch");
    }

    /// <summary>
    /// Formats a table name and a column name into a TableNameDotSeparatorColumnName
    /// </summary>
    /// <param name="component">The left hand part of the dot separated column name</param>
    /// <param name="name">The right hand part of the dot separated column name</param>
    /// <returns>The combined name in the format left.right</returns>
    private string FormatField(string component, string name)
    {
      // A null component gives ".name", because string concatenation treats null as empty.
      return component + "." + name;
    }

    /// <summary>
    /// Verifies the field expression(s). A field expression can be fully qualified or not
    /// </summary>
    /// <param name="properties">The properties to validate within</param>
    /// <param name="prefix">The prefix, this can be null if the properties are not fully qualified</param>
    /// <param name="fields">The field references to validate, these are derived from expressions such as x = y</param>
    private void VerifyFieldExpressions(IProperties properties, string prefix, string[] fields)
    {
      VerifyFieldExpressions2(0, properties, prefix, fields);
    }

    /// <summary>
    /// Performs the same operation as VerifyFieldExpressions but with the starting parameter specified
    /// </summary>
    /// <param name="i">The index to start validation from</param>
    /// <param name="properties">The properties to validate within</param>
    /// <param name="prefix">The prefix, this can be null if the properties are not fully qualified</param>
    /// <param name="fields">The field references to validate, these are derived from expressions such as x = y</param>
    private void VerifyFieldExpressions2(int i, IProperties properties, string prefix, string[] fields)
    {
      // A dot is added once here, so "MyObject" becomes "MyObject." before it is joined to each
      // field name.
      if (prefix != null)
      {
        prefix += ".";
      }

      // Property i + j is checked against expected field name j.
      for (int j = 0; j < fields.Length; ++j)
      {
        VerifyFieldExpression(properties[i + j].Expression, ((prefix == null) ? fields[j] : (prefix + fields[j])));
      }
    }

    /// <summary>
    /// Verifies a fully qualified field that is single, see VerifyFieldExpressions for more detail
    /// </summary>
    /// <param name="expression">The expression to verify</param>
    /// <param name="field">The expected field to be returned from the expression</param>
    private void VerifyFieldExpression(IExpression expression, string field)
    {
      Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(expression.GetType()), "Not a Field Expression");

      Assert.AreEqual(field, ((IFieldExpression)expression).FieldName, "Field name mismatch");
    }
  }
}
