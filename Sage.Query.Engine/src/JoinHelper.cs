using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Expressions;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine
{
	/// <summary>
	/// Works with joins as pairs of tables: the joins a schema offers, the table-to-table
	/// ("simple") joins inside a query's data object, and which of them are already there.
	/// </summary>
	public static class JoinHelper
	{
		/// <summary>
		/// The joins of all the schema's joins, each mapped to the schema join it comes from.
		/// </summary>
		public static IJoins GetJoinsFromSchema(ISchema schema, out IDictionary<IJoin, ISchemaJoin> schemaJoins)
		{
			Joins joins = new Joins();
			schemaJoins = new Dictionary<IJoin, ISchemaJoin>();
			if (schema != null && schema.Joins != null)
			{
				foreach (ISchemaJoin schemaJoin in schema.Joins)
				{
					foreach (IJoin join in schemaJoin.Joins)
					{
						joins.Add(join);
						schemaJoins[join] = schemaJoin;
					}
				}
			}
			return joins;
		}

		/// <summary>
		/// Breaks a data object into one join per pair of tables its join conditions link: the
		/// left table is the one on the join's left side that the keys name, the right table the
		/// one on its right side. Joins without keys (static and cross joins) give none.
		/// </summary>
		public static IJoins GetSimpleJoinsFromDataObject(IDataObject dataObject)
		{
			Joins joins = new Joins();
			AddSimpleJoins(dataObject, joins);
			return joins;
		}

		private static void AddSimpleJoins(IDataObject dataObject, Joins joins)
		{
			IJoin join = dataObject as IJoin;
			if (join == null)
				return;

			AddSimpleJoins(join.LeftObject, joins);
			AddSimpleJoins(join.RightObject, joins);

			List<ITable> leftTables = DataObjects.Tables(join.LeftObject);
			List<ITable> rightTables = DataObjects.Tables(join.RightObject);
			List<Join> simpleJoins = new List<Join>();
			foreach (IJoinKey key in join.JoinKeys)
			{
				ITable left = FindTable(leftTables, key) ?? ((leftTables.Count == 1) ? leftTables[0] : null);
				ITable right = FindTable(rightTables, key) ?? ((rightTables.Count == 1) ? rightTables[0] : null);
				if (left == null || right == null)
					throw new InvalidOperationException(string.Format("The join key '{0}' names no table of its join.", key));

				Join simpleJoin = simpleJoins.FirstOrDefault(j => j.LeftObject == left && j.RightObject == right);
				if (simpleJoin == null)
				{
					simpleJoin = new Join(left, right, join.JoinType);
					simpleJoin.ConditionalJoinType = join.ConditionalJoinType;
					simpleJoins.Add(simpleJoin);
				}
				simpleJoin.JoinKeys.Add(key);
			}

			foreach (Join simpleJoin in simpleJoins)
				joins.Add(simpleJoin);
		}

		/// <summary>
		/// The first of the tables that a field of the key names.
		/// </summary>
		private static ITable FindTable(List<ITable> tables, IJoinKey key)
		{
			foreach (string name in FieldNames.TablesOf(key.LeftKey).Concat(FieldNames.TablesOf(key.RightKey)))
			{
				ITable table = DataObjects.Find(tables, name);
				if (table != null)
					return table;
			}
			return null;
		}

		/// <summary>
		/// The joins that are not among the ones to remove. A join matches another that links the
		/// same two tables with the same keys, either way round.
		/// </summary>
		public static IJoins RemoveExistingSimpleJoins(IJoins joins, IJoins joinsToRemove)
		{
			Joins result = new Joins();
			foreach (IJoin join in joins)
			{
				if (!joinsToRemove.Any(j => Matches(join, j)))
					result.Add(join);
			}
			return result;
		}

		/// <summary>
		/// The joins with a table of that name (and alias, where one is given) on either side.
		/// </summary>
		public static IJoins FindJoinsInvolvingTable(IJoins joins, string alias, string name)
		{
			Joins result = new Joins();
			foreach (IJoin join in joins)
			{
				if (IsTable(join.LeftObject, alias, name) || IsTable(join.RightObject, alias, name))
					result.Add(join);
			}
			return result;
		}

		private static bool IsTable(IDataObject dataObject, string alias, string name)
		{
			ITable table = dataObject as ITable;
			return table != null
				&& string.Equals(table.Name, name, StringComparison.OrdinalIgnoreCase)
				&& (alias == null || string.Equals(table.Alias, alias, StringComparison.OrdinalIgnoreCase));
		}

		private static bool Matches(IJoin a, IJoin b)
		{
			if (a.JoinKeys.Count != b.JoinKeys.Count)
				return false;
			if (SameTable(a.LeftObject, b.LeftObject) && SameTable(a.RightObject, b.RightObject))
				return a.JoinKeys.All(ka => b.JoinKeys.Any(kb => SameKey(ka, kb, false)));
			if (SameTable(a.LeftObject, b.RightObject) && SameTable(a.RightObject, b.LeftObject))
				return a.JoinKeys.All(ka => b.JoinKeys.Any(kb => SameKey(ka, kb, true)));
			return false;
		}

		private static bool SameTable(IDataObject a, IDataObject b)
		{
			ITable ta = a as ITable;
			ITable tb = b as ITable;
			return ta != null && tb != null
				&& string.Equals(ta.Name, tb.Name, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(ta.Alias, tb.Alias, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Whether two keys compare the same expressions; a swapped key compares them the other
		/// way round, so its operator is mirrored (a &lt; b is b &gt; a).
		/// </summary>
		private static bool SameKey(IJoinKey a, IJoinKey b, bool swapped)
		{
			if (!swapped)
				return a.JoinOperator == b.JoinOperator && SameExpression(a.LeftKey, b.LeftKey) && SameExpression(a.RightKey, b.RightKey);
			return a.JoinOperator == Mirror(b.JoinOperator) && SameExpression(a.LeftKey, b.RightKey) && SameExpression(a.RightKey, b.LeftKey);
		}

		private static JoinOperator Mirror(JoinOperator joinOperator)
		{
			switch (joinOperator)
			{
				case JoinOperator.LessThan:
					return JoinOperator.GreaterThan;
				case JoinOperator.LessThanOrEquals:
					return JoinOperator.GreaterThanOrEquals;
				case JoinOperator.GreaterThan:
					return JoinOperator.LessThan;
				case JoinOperator.GreaterThanOrEquals:
					return JoinOperator.LessThanOrEquals;
				default:
					return joinOperator;
			}
		}

		private static bool SameExpression(IExpression a, IExpression b)
		{
			if (a is IFieldExpression && b is IFieldExpression)
				return string.Equals(((IFieldExpression)a).FieldName, ((IFieldExpression)b).FieldName, StringComparison.OrdinalIgnoreCase);
			return string.Equals(string.Format("{0}", a), string.Format("{0}", b), StringComparison.OrdinalIgnoreCase);
		}
	}
}
