using System.Collections.Generic;

namespace Sage.Reporting.Model
{
	/// <summary>
	/// The criteria a report asks for before it runs.
	/// </summary>
	public interface ICriteria : IEnumerable<ICriterion>
	{
		/// <summary>
		/// Gives the report a criterion of that name holding the value.
		/// </summary>
		void Add(string name, object value);
	}

	/// <summary>
	/// One criterion: the value the user gives it and the value it starts with.
	/// </summary>
	public interface ICriterion
	{
		string Name { get; set; }

		object Value { get; set; }

		object DefaultValue { get; set; }
	}
}
