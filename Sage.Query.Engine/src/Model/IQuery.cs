using System;
using System.Collections.Generic;
using Sage.Expressions;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine.Model
{
	/// <summary>
	/// A value the query returns: an expression over the fields of its data object, with an
	/// optional name.
	/// </summary>
	public interface IProperty
	{
		IExpression Expression { get; set; }

		string Alias { get; set; }
	}

	/// <summary>
	/// The condition rows must meet.
	/// </summary>
	public interface IFilter
	{
		IExpression Expression { get; set; }
	}

	public interface IGroup
	{
		IProperty Property { get; set; }
	}

	public interface ISort
	{
		IProperty Property { get; set; }

		bool Ascending { get; set; }
	}

	/// <summary>
	/// A select query: what to return (properties), from where (data object), which rows
	/// (filter), in which order and grouping, read through the query's data providers.
	/// </summary>
	public interface IQuery
	{
		IProperties Properties { get; }

		IFilter Filter { get; set; }

		IGroups Groups { get; }

		ISorts Sorts { get; }

		IDataObject DataObject { get; set; }

		IDataProviders DataProviders { get; }

		IAttributes Attributes { get; set; }

		/// <summary>
		/// The most rows to return; 0 for all of them.
		/// </summary>
		int MaxResults { get; set; }

		bool Distinct { get; set; }

		/// <summary>
		/// Runs the query through its first data provider. The environment supplies the functions
		/// (and fields) for the parts of the query worked out by the engine; it may be null.
		/// </summary>
		IRowReader Run(ExpressionEnvironment environment);
	}

	/// <summary>
	/// The rows of a query, one at a time; values come in the order of the query's properties.
	/// </summary>
	public interface IRowReader : IDisposable
	{
		bool Read();

		object GetValue(int i);

		void GetValues(object[] values);

		void Close();
	}

	/// <summary>
	/// A query that changes the rows of one table; Run returns how many rows it changed.
	/// </summary>
	public interface IWriteQuery
	{
		IDataProvider DataProvider { get; set; }

		ITable Table { get; set; }

		int Run(ExpressionEnvironment environment);
	}

	public interface IInsertQuery : IWriteQuery
	{
		/// <summary>
		/// Each assignment sets one column of the new row.
		/// </summary>
		IList<IAssignmentExpression> Assignments { get; }

		/// <summary>
		/// The key the database gave the inserted row, once the query has run.
		/// </summary>
		object LastInsertId { get; set; }
	}

	public interface IUpdateQuery : IWriteQuery
	{
		IList<IAssignmentExpression> Assignments { get; }

		/// <summary>
		/// The rows to change; all of them where null.
		/// </summary>
		IFilter Filter { get; set; }
	}

	public interface IDeleteQuery : IWriteQuery
	{
		/// <summary>
		/// The rows to delete; all of them where null.
		/// </summary>
		IFilter Filter { get; set; }
	}
}
