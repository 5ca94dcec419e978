using System.Collections.Generic;

namespace Sage.Reporting.Model
{
	/// <summary>
	/// The criteria a report asks for before it runs.
	/// </summary>
	public interface ICriteria : IEnumerable<ICriterion>
	{
		int Count { get; }

		/// <summary>
		/// Gives the report a criterion of that name holding the value.
		/// </summary>
		void Add(string name, object value);
	}

	/// <summary>
	/// One criterion: the value the user gives it and the value it starts with. Its text
	/// (ToString) is its name, the field or label it limits.
	/// </summary>
	public interface ICriterion
	{
		string Name { get; set; }

		object Value { get; set; }

		object DefaultValue { get; set; }

		/// <summary>
		/// Whether the criterion limits the report, and how.
		/// </summary>
		CriterionState State { get; set; }
	}

	/// <summary>
	/// How a criterion limits the report: None where it is not in use, Undefined where it is in
	/// use but has no value yet, Null where it selects rows without a value, Clear where its value
	/// has been cleared (every row), Value where it holds the value it limits the report to.
	/// </summary>
	public enum CriterionState
	{
		None,
		Undefined,
		Null,
		Clear,
		Value
	}
}
