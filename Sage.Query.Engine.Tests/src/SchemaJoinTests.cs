/*
 * Exercises the join utilities by parsing a textual join chain into a fresh query's data object
 * with QueryExpression.ParseJoins, then extracting the simple joins, subtracting a hand-built join
 * from them and filtering them by table. Each data-object test builds its own query from a new
 * QueryEngine, so the tests share no state and can run in any order. Only the ignored schema test
 * needs a registered data source, which it looks up by DSN and opens with the credentials from
 * GetDataSourceAttributes.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Query.Engine.DataProvider.SqlServer;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using Sage.Query.Engine.Expression;
using System;
using System.Collections.Generic;
using Sage.Expressions;

namespace Sage.Query.Engine.Tests
{
	[TestClass]
	public class SchemaJoinTests
	{
		/// <summary>
		/// Key looked up in DataSourceRegistry.Current; only the ignored schema test reads it, so
		/// it must name a registered source before that test can run.
		/// </summary>
		private const string DSN = "SageLine50v13";

		/// <summary>
		/// Ignored because it needs a live data source; it checks only that the returned joins and
		/// the out dictionary pairing each join with its schema join are non-null, not what they
		/// contain.
		/// </summary>
		[TestMethod, Ignore]
		public void GetJoinsFromSchema()
		{
			IDataProvider dp = DataSourceRegistry.Current[DSN];
			IAttributes attrs = GetDataSourceAttributes();
			IDictionary<IJoin, ISchemaJoin> schemaTables;
			Assert.IsNotNull(JoinHelper.GetJoinsFromSchema(dp.GetSchema(attrs), out schemaTables));
			Assert.IsNotNull(schemaTables);
		}

		[TestMethod]
		public void GetSimpleJoinsFromDataObject()
		{
			// The chain has eight joined tables after SALES_LEDGER: seven carry an ON condition,
			// and the final STATIC JOIN to COMPANY has none, so the expected count of 7 equals the
			// number of ON-bearing joins.
			string joinString = "[SALES_LEDGER] INNER JOIN [CURRENCY] ON SALES_LEDGER.CURRENCY = CURRENCY.NUMBER INNER JOIN / LEFT OUTER JOIN [AUDIT_HEADER] ON SALES_LEDGER.ACCOUNT_REF = AUDIT_HEADER.ACCOUNT_REF INNER JOIN [COUNTRY_CODE] ON SALES_LEDGER.COUNTRY_CODE = COUNTRY_CODE.CODE INNER JOIN [AUDIT_SPLIT] ON AUDIT_HEADER.HEADER_NUMBER = AUDIT_SPLIT.HEADER_NUMBER INNER JOIN [AUDIT_USAGE] ON AUDIT_SPLIT.SPLIT_NUMBER = AUDIT_USAGE.SPLIT_NUMBER INNER JOIN [TAX_CODE] ON AUDIT_SPLIT.TAX_CODE = TAX_CODE.TAX_CODE INNER JOIN [DISPUTE_REASON] ON AUDIT_SPLIT.DISPUTE_CODE = DISPUTE_REASON.CODE STATIC JOIN [COMPANY]";
			QueryExpression queryParser = new QueryExpression();
			IQuery query = new QueryEngine().CreateQuery();
			// ParseJoins stores the parsed joins in query.DataObject, which is the only thing the
			// next call reads.
			queryParser.ParseJoins(query, joinString);

			IJoins joins = JoinHelper.GetSimpleJoinsFromDataObject(query.DataObject);
			Assert.IsNotNull(joins);
			Assert.AreEqual<int>(7, joins.Count);
		}

		[TestMethod]
		public void GetSimpleJoinsFromDataObject2()
		{
			// Same tables and conditions as the previous chain, but three tables are aliased and
			// their ON clauses use the aliases, so the unchanged count of 7 checks that aliasing
			// does not alter how many simple joins come out.
			string joinString = "[SALES_LEDGER] INNER JOIN [COUNTRY_CODE] AS [COUNTRY] ON SALES_LEDGER.COUNTRY_CODE = COUNTRY.CODE INNER JOIN [CURRENCY] AS [CURRENCY2] ON SALES_LEDGER.CURRENCY = CURRENCY2.NUMBER INNER JOIN / LEFT OUTER JOIN [AUDIT_HEADER] AS [TRANSACTIONS] ON SALES_LEDGER.ACCOUNT_REF = TRANSACTIONS.ACCOUNT_REF INNER JOIN [AUDIT_SPLIT] ON TRANSACTIONS.HEADER_NUMBER = AUDIT_SPLIT.HEADER_NUMBER INNER JOIN [AUDIT_USAGE] ON AUDIT_SPLIT.SPLIT_NUMBER = AUDIT_USAGE.SPLIT_NUMBER INNER JOIN [TAX_CODE] ON AUDIT_SPLIT.TAX_CODE = TAX_CODE.TAX_CODE INNER JOIN [DISPUTE_REASON] ON AUDIT_SPLIT.DISPUTE_CODE = DISPUTE_REASON.CODE STATIC JOIN [COMPANY]";
			QueryExpression queryParser = new QueryExpression();
			IQuery query = new QueryEngine().CreateQuery();
			queryParser.ParseJoins(query, joinString);

			IJoins joins = JoinHelper.GetSimpleJoinsFromDataObject(query.DataObject);
			Assert.IsNotNull(joins);
			Assert.AreEqual<int>(7, joins.Count);
		}

		[TestMethod]
		public void RemoveExistingSimpleJoins1()
		{
			string joinString = "[SALES_LEDGER] INNER JOIN [CURRENCY] ON SALES_LEDGER.CURRENCY = CURRENCY.NUMBER INNER JOIN / LEFT OUTER JOIN [AUDIT_HEADER] ON SALES_LEDGER.ACCOUNT_REF = AUDIT_HEADER.ACCOUNT_REF INNER JOIN [COUNTRY_CODE] ON SALES_LEDGER.COUNTRY_CODE = COUNTRY_CODE.CODE INNER JOIN [AUDIT_SPLIT] ON AUDIT_HEADER.HEADER_NUMBER = AUDIT_SPLIT.HEADER_NUMBER INNER JOIN [AUDIT_USAGE] ON AUDIT_SPLIT.SPLIT_NUMBER = AUDIT_USAGE.SPLIT_NUMBER INNER JOIN [TAX_CODE] ON AUDIT_SPLIT.TAX_CODE = TAX_CODE.TAX_CODE INNER JOIN [DISPUTE_REASON] ON AUDIT_SPLIT.DISPUTE_CODE = DISPUTE_REASON.CODE STATIC JOIN [COMPANY]";
			QueryExpression queryParser = new QueryExpression();
			IQuery query = new QueryEngine().CreateQuery();
			queryParser.ParseJoins(query, joinString);

			IJoins joins = JoinHelper.GetSimpleJoinsFromDataObject(query.DataObject);
			Assert.IsNotNull(joins);
			Assert.AreEqual<int>(7, joins.Count);

			// Builds the CURRENCY join with its sides swapped: left CURRENCY, right SALES_LEDGER,
			// key CURRENCY.NUMBER to SALES_LEDGER.CURRENCY; the parsed join has these the other
			// way round.
			Join newJoin = new Join();
			var leftTable = new Table();
			leftTable.Name = "CURRENCY";
			var rightTable = new Table();
			rightTable.Name = "SALES_LEDGER";
			newJoin.LeftObject = leftTable;
			newJoin.RightObject = rightTable;
			newJoin.JoinType = JoinType.Inner;
			newJoin.ConditionalJoinType = JoinType.Inner;
			JoinKey joinKey = new JoinKey(ExpressionLibrary.Parse("CURRENCY.NUMBER"), ExpressionLibrary.Parse("SALES_LEDGER.CURRENCY"));
			newJoin.JoinKeys.Add(joinKey);
			Joins newJoins = new Joins();
			newJoins.Add(newJoin);

			IJoins resultSet = JoinHelper.RemoveExistingSimpleJoins(joins, newJoins);
			Assert.IsNotNull(resultSet);
			// 7 parsed joins minus the one reversed match gives 6, so RemoveExistingSimpleJoins
			// must treat a join with swapped sides and keys as already present.
			Assert.AreEqual<int>(6, resultSet.Count);
		}

		[TestMethod]
		public void FilterJoinsByInvolvedObject()
		{
			string joinString = "[SALES_LEDGER] INNER JOIN [CURRENCY] ON SALES_LEDGER.CURRENCY = CURRENCY.NUMBER INNER JOIN / LEFT OUTER JOIN [AUDIT_HEADER] ON SALES_LEDGER.ACCOUNT_REF = AUDIT_HEADER.ACCOUNT_REF INNER JOIN [COUNTRY_CODE] ON SALES_LEDGER.COUNTRY_CODE = COUNTRY_CODE.CODE INNER JOIN [AUDIT_SPLIT] ON AUDIT_HEADER.HEADER_NUMBER = AUDIT_SPLIT.HEADER_NUMBER INNER JOIN [AUDIT_USAGE] ON AUDIT_SPLIT.SPLIT_NUMBER = AUDIT_USAGE.SPLIT_NUMBER INNER JOIN [TAX_CODE] ON AUDIT_SPLIT.TAX_CODE = TAX_CODE.TAX_CODE INNER JOIN [DISPUTE_REASON] ON AUDIT_SPLIT.DISPUTE_CODE = DISPUTE_REASON.CODE STATIC JOIN [COMPANY]";
			QueryExpression queryParser = new QueryExpression();
			IQuery query = new QueryEngine().CreateQuery();
			queryParser.ParseJoins(query, joinString);

			IJoins joins = JoinHelper.GetSimpleJoinsFromDataObject(query.DataObject);
			Assert.IsNotNull(joins);
			Assert.AreEqual<int>(7, joins.Count);

			// AUDIT_HEADER appears in two ON conditions, joined from SALES_LEDGER and joined to
			// AUDIT_SPLIT, which gives the expected count of 2; the first filter argument is
			// passed as null.
			IJoins actualResult = JoinHelper.FindJoinsInvolvingTable(joins, null, "AUDIT_HEADER");
			Assert.IsNotNull(actualResult);
			Assert.AreEqual<int>(2, actualResult.Count);
		}

		/// <summary>
		/// Builds the UID and PWD attributes that the schema test hands to GetSchema; the PWD value
		/// is empty.
		/// </summary>
		private static IAttributes GetDataSourceAttributes() {
			var attributes = new Attributes();
			attributes.Add(new Attribute("UID", "manager"));
			attributes.Add(new Attribute("PWD", ""));

			return attributes;
		}
	}
}
