using System;
using System.Collections.Generic;

namespace Sage.Query.Engine.Model.DataProvider
{
	/// <summary>
	/// What a data provider offers: its objects (tables and views), their properties (columns),
	/// and the joins that link them.
	/// </summary>
	public interface ISchema
	{
		string Name { get; }

		string Description { get; }

		ISchemaObjects Objects { get; }

		ISchemaJoins Joins { get; }
	}

	public interface ISchemaObjects : IEnumerable<ISchemaObject>
	{
		int Count { get; }

		ISchemaObject this[int index] { get; }

		/// <summary>
		/// The object of that name, or null.
		/// </summary>
		ISchemaObject this[string name] { get; }

		void Add(ISchemaObject schemaObject);
	}

	public interface ISchemaObject
	{
		string Name { get; }

		string Description { get; }

		ISchemaProperties Properties { get; }
	}

	public interface ISchemaProperties : IEnumerable<ISchemaProperty>
	{
		int Count { get; }

		ISchemaProperty this[int index] { get; }

		/// <summary>
		/// The property of that name, or null.
		/// </summary>
		ISchemaProperty this[string name] { get; }

		void Add(ISchemaProperty property);
	}

	/// <summary>
	/// How a report totals a property by default.
	/// </summary>
	public enum AggregateFunction
	{
		None,
		Sum,
		Count,
		Average,
		Minimum,
		Maximum
	}

	public interface ISchemaProperty
	{
		string Name { get; }

		string Description { get; }

		/// <summary>
		/// The object the property belongs to.
		/// </summary>
		ISchemaObject Object { get; }

		/// <summary>
		/// The column's type as the database declares it.
		/// </summary>
		string DdlType { get; }

		/// <summary>
		/// The type of the values read from the property.
		/// </summary>
		Type RuntimeType { get; }

		int Length { get; }

		AggregateFunction DefaultAggregateFunction { get; }
	}

	public interface INumericalSchemaProperty : ISchemaProperty
	{
		int DecimalPlaces { get; }
	}

	public interface ISchemaJoins : IEnumerable<ISchemaJoin>
	{
		int Count { get; }
	}

	/// <summary>
	/// A named set of joins the schema offers to link its objects.
	/// </summary>
	public interface ISchemaJoin
	{
		string Name { get; }

		string Description { get; }

		IJoins Joins { get; }
	}
}
