using System.Collections.Generic;

namespace Sage.Query.Engine.Model
{
	/// <summary>
	/// A named value handed to a query or a data provider (user, password, database path and the
	/// like).
	/// </summary>
	public interface IAttribute
	{
		string Name { get; }

		object Value { get; set; }
	}

	/// <summary>
	/// Attributes found by name, case-insensitively.
	/// </summary>
	public interface IAttributes : IEnumerable<IAttribute>
	{
		int Count { get; }

		IAttribute this[string name] { get; }

		bool Contains(string name);

		/// <summary>
		/// Adds the attribute, or replaces the one of the same name.
		/// </summary>
		void Add(IAttribute attribute);

		void Remove(string name);
	}
}
