using System;
using System.Collections.Generic;
using Sage.Expressions;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine
{
	/// <summary>
	/// Walks the tables of a data object.
	/// </summary>
	internal static class DataObjects
	{
		/// <summary>
		/// The tables of a data object, left to right.
		/// </summary>
		public static List<ITable> Tables(IDataObject dataObject)
		{
			List<ITable> tables = new List<ITable>();
			AddTables(dataObject, tables);
			return tables;
		}

		private static void AddTables(IDataObject dataObject, List<ITable> tables)
		{
			if (dataObject is ITable)
			{
				tables.Add((ITable)dataObject);
			}
			else if (dataObject is IJoin)
			{
				AddTables(((IJoin)dataObject).LeftObject, tables);
				AddTables(((IJoin)dataObject).RightObject, tables);
			}
		}

		/// <summary>
		/// Whether a field's table part names the table: by its alias where it has one, else by
		/// its name.
		/// </summary>
		public static bool IsNamed(ITable table, string name)
		{
			return string.Equals(table.Alias ?? table.Name, name, StringComparison.OrdinalIgnoreCase);
		}

		public static ITable Find(IEnumerable<ITable> tables, string name)
		{
			foreach (ITable table in tables)
			{
				if (IsNamed(table, name))
					return table;
			}
			return null;
		}
	}

	/// <summary>
	/// The field names used in an expression, and the tables they name.
	/// </summary>
	internal static class FieldNames
	{
		public static IEnumerable<IFieldExpression> Of(IExpression expression)
		{
			if (expression == null)
				yield break;
			if (expression is IFieldExpression)
				yield return (IFieldExpression)expression;
			foreach (IExpression child in expression.Children)
			{
				foreach (IFieldExpression field in Of(child))
					yield return field;
			}
		}

		/// <summary>
		/// The table part of each dotted field name: "SALES_LEDGER" for "SALES_LEDGER.BALANCE"
		/// (and for "MAIN.SALES_LEDGER.BALANCE").
		/// </summary>
		public static IEnumerable<string> TablesOf(IExpression expression)
		{
			foreach (IFieldExpression field in Of(expression))
			{
				string table = TableOf(field.FieldName);
				if (table != null)
					yield return table;
			}
		}

		public static string TableOf(string fieldName)
		{
			int dot = fieldName.LastIndexOf('.');
			if (dot <= 0)
				return null;
			string table = fieldName.Substring(0, dot);
			return table.Substring(table.LastIndexOf('.') + 1);
		}
	}
}
