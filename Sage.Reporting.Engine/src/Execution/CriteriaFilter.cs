using System;
using System.Collections.Generic;
using System.Text;
using Sage.Expressions;
using Sage.Query.Engine.Model;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine
{
	/// <summary>
	/// Turns a report's criteria into the text of a query filter. A criterion takes part when it
	/// holds a value and its name is a field ("Alias.Field") of a table in the query's data
	/// object; the others (date ranges, tax months and the like) are left out.
	/// </summary>
	public static class CriteriaFilter
	{
		public static string Build(ICriteria criteria, IDataObject dataObject)
		{
			if (criteria == null)
			{
				return null;
			}

			List<string> tableNames = new List<string>();
			AddTableNames(dataObject, tableNames);

			StringBuilder filter = new StringBuilder();
			foreach (ICriterion criterion in criteria)
			{
				string field = criterion.ToString();
				if (criterion.State != CriterionState.Value || field == null || !IsFieldOf(field, tableNames))
				{
					continue;
				}

				string condition = BuildCondition(field, criterion.Value);
				if (!string.IsNullOrEmpty(condition))
				{
					if (filter.Length > 0)
					{
						filter.Append(" AND ");
					}
					filter.Append(condition);
				}
			}
			return filter.ToString();
		}

		/// <summary>
		/// A range limits the field to its bounds as its type says: both bounds (inclusive), the
		/// low value alone (equals) or the high value alone (up to and including); any other value
		/// must equal the field.
		/// </summary>
		private static string BuildCondition(string field, object value)
		{
			if (value == null)
			{
				return null;
			}

			Type rangeType = FindRangeType(value.GetType());
			if (rangeType == null)
			{
				return string.Format("{0} = {1}", field, ExpressionLibrary.GetLiteralExpression(value));
			}

			BetweenCriterionType type = (BetweenCriterionType)rangeType.GetProperty("Type").GetValue(value, null);
			string low = ExpressionLibrary.GetLiteralExpression(rangeType.GetProperty("LowValue").GetValue(value, null));
			string high = ExpressionLibrary.GetLiteralExpression(rangeType.GetProperty("HighValue").GetValue(value, null));
			switch (type)
			{
				case BetweenCriterionType.Between:
				case BetweenCriterionType.BetweenIncIncValues:
					return string.Format("({0} >= {1} AND {0} <= {2})", field, low, high);
				case BetweenCriterionType.AmountEquals:
					return string.Format("{0} = {1}", field, low);
				case BetweenCriterionType.AmountInclusiveEndDate:
					return string.Format("{0} <= {1}", field, high);
				default:
					return null;
			}
		}

		private static Type FindRangeType(Type type)
		{
			foreach (Type implemented in type.GetInterfaces())
			{
				if (implemented.IsGenericType && implemented.GetGenericTypeDefinition() == typeof(IBetweenCriterionValue<>))
				{
					return implemented;
				}
			}
			return null;
		}

		private static bool IsFieldOf(string field, List<string> tableNames)
		{
			int dot = field.LastIndexOf('.');
			return dot > 0 && tableNames.Exists(t => string.Equals(t, field.Substring(0, dot), StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The names a field may give a table by: its alias where it has one, else its name.
		/// </summary>
		private static void AddTableNames(IDataObject dataObject, List<string> tableNames)
		{
			ITable table = dataObject as ITable;
			if (table != null)
			{
				tableNames.Add(table.Alias ?? table.Name);
				return;
			}

			IJoin join = dataObject as IJoin;
			if (join != null)
			{
				AddTableNames(join.LeftObject, tableNames);
				AddTableNames(join.RightObject, tableNames);
			}
		}
	}
}
