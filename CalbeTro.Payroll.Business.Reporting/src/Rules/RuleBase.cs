using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
	/// <summary>
	/// Base of the rules that build a temporary table for a view the report reads. Process walks
	/// the query's data object; for each table the rule finds relevant it creates a tmp_ table
	/// and, where CreateTemporaryTable returns true, the query reads that table instead, under the
	/// table's alias, so the report's field names still hold. The row reader drops the tmp_
	/// tables once the report has read them.
	/// </summary>
	internal abstract class RuleBase
	{
		/// <summary>
		/// Where the schema (database) name goes in a statement: ProcessStatements puts the
		/// context's database ID there, or drops it with its dot where there is none.
		/// </summary>
		protected const string PLACEHOLDER_SQL_CLAUSE = "{0}";

		protected IQuery _query;
		protected VallaZoDataProviderContext _context;
		protected VallaZoSchema _schema;

		protected abstract bool IsTableRelevant(ITable originalQueryTable);

		/// <summary>
		/// Builds the temporary table; returns whether the query is to read it in place of the
		/// original table.
		/// </summary>
		protected abstract bool CreateTemporaryTable(string tableName);

		public void Process(VallaZoDataProviderContext context, VallaZoSchema schema, IQuery query)
		{
			_context = context;
			_schema = schema;
			_query = query;

			query.DataObject = ProcessDataObject(query.DataObject);
		}

		private IDataObject ProcessDataObject(IDataObject dataObject)
		{
			ITable table = dataObject as ITable;
			if (table != null)
			{
				if (IsTableRelevant(table))
				{
					string temporaryTableName = GetTemporaryTableName(table);
					if (CreateTemporaryTable(temporaryTableName))
					{
						return new VallaZoQueryTable(table.Alias ?? table.Name, temporaryTableName);
					}
				}
				return dataObject;
			}

			IJoin join = dataObject as IJoin;
			if (join != null)
			{
				join.LeftObject = ProcessDataObject(join.LeftObject);
				join.RightObject = ProcessDataObject(join.RightObject);
			}
			return dataObject;
		}

		/// <summary>
		/// tmp_ and the view's name, numbered by user so that users of one company database keep
		/// their own tables; a table that is already a temporary table keeps its name.
		/// </summary>
		private string GetTemporaryTableName(ITable table)
		{
			if (table.Name.StartsWith("tmp_", StringComparison.OrdinalIgnoreCase))
			{
				return table.Name;
			}
			return "tmp_" + table.Name + Math.Max(0, _context.UserID);
		}

		/// <summary>
		/// Runs the statements in order on one connection, with the schema name put in. A DROP
		/// TABLE of a table that does not exist yet is passed over.
		/// </summary>
		protected void ProcessStatements(IEnumerable<string> statements)
		{
			using (DbConnection connection = _schema.OpenConnection())
			using (DbCommand command = connection.CreateCommand())
			{
				foreach (string statement in statements)
				{
					command.CommandText = SetSchemaName(statement);
					try
					{
						command.ExecuteNonQuery();
					}
					catch (DbException)
					{
						if (!statement.TrimStart().StartsWith("DROP TABLE", StringComparison.OrdinalIgnoreCase))
						{
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs one statement, with the schema name put in and the values bound in order to its
		/// "?" parameters.
		/// </summary>
		protected void ProcessStatement(string statement, params object[] values)
		{
			using (DbConnection connection = _schema.OpenConnection())
			using (DbCommand command = CreateCommand(connection, statement, values))
			{
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// The rows a query returns, each as its values in column order.
		/// </summary>
		protected List<object[]> ReadRows(string sql, params object[] values)
		{
			List<object[]> rows = new List<object[]>();
			using (DbConnection connection = _schema.OpenConnection())
			using (DbCommand command = CreateCommand(connection, sql, values))
			using (DbDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					object[] row = new object[reader.FieldCount];
					reader.GetValues(row);
					rows.Add(row);
				}
			}
			return rows;
		}

		private DbCommand CreateCommand(DbConnection connection, string sql, object[] values)
		{
			DbCommand command = connection.CreateCommand();
			command.CommandText = SetSchemaName(sql);
			foreach (object value in values)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "?";
				parameter.Value = value ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		/// <summary>
		/// The first value of the first row the query returns; 0 where it returns no rows, and -1
		/// where it cannot be run.
		/// </summary>
		protected int CountRows(string sql)
		{
			try
			{
				using (DbConnection connection = _schema.OpenConnection())
				using (DbCommand command = connection.CreateCommand())
				{
					command.CommandText = SetSchemaName(sql);
					object value = command.ExecuteScalar();
					return (value == null || value is DBNull) ? 0 : Convert.ToInt32(value);
				}
			}
			catch (DbException)
			{
				return -1;
			}
		}

		/// <summary>
		/// The company's Show Zero Values setting: whether payslips list items of no value.
		/// </summary>
		protected bool GetShowZeroValuesFlag()
		{
			using (DbConnection connection = _schema.OpenConnection())
			using (DbCommand command = connection.CreateCommand())
			{
				command.CommandText = SetSchemaName("SELECT ShowZeroVal FROM {0}.sgtbl_CompanyDetails");
				object value = command.ExecuteScalar();
				return value != null && !(value is DBNull) && Convert.ToBoolean(value);
			}
		}

		/// <summary>
		/// A column's value as a number; 0 where it holds none.
		/// </summary>
		protected static double ToDouble(object value)
		{
			return (value == null || value is DBNull) ? 0.0 : Convert.ToDouble(value);
		}

		/// <summary>
		/// Text made safe to put between single quotes in a statement: each quote doubled.
		/// </summary>
		protected static string DoubleQuotesInSQLString(string text)
		{
			return (text == null) ? string.Empty : text.Replace("'", "''");
		}

		private string SetSchemaName(string statement)
		{
			if (_context.DatabaseID.Length > 0)
			{
				return statement.Replace(PLACEHOLDER_SQL_CLAUSE, _context.DatabaseID);
			}
			return statement.Replace(PLACEHOLDER_SQL_CLAUSE + ".", string.Empty);
		}
	}
}
