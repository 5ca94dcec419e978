using Sage.Expressions;

namespace Sage.Query.Engine.Model
{
	/// <summary>
	/// What a query reads from: a table, or a join of two data objects.
	/// </summary>
	public interface IDataObject
	{
	}

	public interface ITable : IDataObject
	{
		string Name { get; set; }

		/// <summary>
		/// The name the query uses for the table, or null where it uses the table's own name.
		/// </summary>
		string Alias { get; set; }
	}

	/// <summary>
	/// How the rows of the right object join those of the left. Or joins every row of one to
	/// every row of the other (a cross join).
	/// </summary>
	public enum JoinType
	{
		Inner,
		Left,
		Right,
		Or
	}

	/// <summary>
	/// How the two sides of a join key compare.
	/// </summary>
	public enum JoinOperator
	{
		Equals,
		/// <summary>
		/// The same as <see cref="Equals"/>, under the name some callers use.
		/// </summary>
		Equal = Equals,
		NotEquals,
		LessThan,
		LessThanOrEquals,
		GreaterThan,
		GreaterThanOrEquals
	}

	public interface IJoin : IDataObject
	{
		IDataObject LeftObject { get; set; }

		IDataObject RightObject { get; set; }

		JoinType JoinType { get; set; }

		/// <summary>
		/// The join type used instead of <see cref="JoinType"/> when the query's filter puts a
		/// condition on the right object.
		/// </summary>
		JoinType ConditionalJoinType { get; set; }

		IJoinKeys JoinKeys { get; set; }
	}

	/// <summary>
	/// One condition of a join: a left and a right expression compared by an operator.
	/// </summary>
	public interface IJoinKey
	{
		JoinOperator JoinOperator { get; set; }

		IExpression LeftKey { get; set; }

		IExpression RightKey { get; set; }
	}
}
