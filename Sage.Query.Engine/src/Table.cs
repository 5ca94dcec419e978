using System;
using System.Linq;
using Sage.Expressions;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine
{
	public class Table : ITable
	{
		public Table()
		{
		}

		public Table(string name, string alias)
		{
			Name = name;
			Alias = alias;
		}

		public string Name { get; set; }

		public string Alias { get; set; }

		/// <summary>
		/// The schema the table belongs to, where a provider offers more than one; null for its
		/// main schema.
		/// </summary>
		public string Schema { get; set; }

		public override string ToString()
		{
			string name = (Schema == null) ? "[" + Name + "]" : "[" + Schema + "].[" + Name + "]";
			return (Alias == null) ? name : name + " AS [" + Alias + "]";
		}
	}

	public class Join : IJoin
	{
		private IJoinKeys _joinKeys = new JoinKeys();

		public Join()
		{
		}

		public Join(IDataObject leftObject, IDataObject rightObject, JoinType joinType)
		{
			LeftObject = leftObject;
			RightObject = rightObject;
			JoinType = joinType;
			ConditionalJoinType = joinType;
		}

		public IDataObject LeftObject { get; set; }

		public IDataObject RightObject { get; set; }

		public JoinType JoinType { get; set; }

		public JoinType ConditionalJoinType { get; set; }

		public IJoinKeys JoinKeys
		{
			get { return _joinKeys; }
			set { _joinKeys = value; }
		}

		/// <summary>
		/// The join type that applies to the join in this query: the conditional join type where
		/// the query's filter names a field of a table on the join's right side, else the join
		/// type.
		/// </summary>
		public static JoinType GetJoinType(IQuery query, IJoin join)
		{
			if (query != null && query.Filter != null && query.Filter.Expression != null)
			{
				var rightTables = DataObjects.Tables(join.RightObject);
				foreach (string tableName in FieldNames.TablesOf(query.Filter.Expression))
				{
					if (rightTables.Any(t => DataObjects.IsNamed(t, tableName)))
						return join.ConditionalJoinType;
				}
			}
			return join.JoinType;
		}

		public override string ToString()
		{
			return string.Format("{0} {1} JOIN {2} ON {3}", LeftObject, JoinType, RightObject,
				string.Join(" AND ", JoinKeys.Select(k => k.ToString())));
		}
	}

	public class JoinKey : IJoinKey
	{
		public JoinKey()
		{
		}

		public JoinKey(IExpression leftKey, IExpression rightKey)
			: this(JoinOperator.Equals, leftKey, rightKey)
		{
		}

		public JoinKey(JoinOperator joinOperator, IExpression leftKey, IExpression rightKey)
		{
			JoinOperator = joinOperator;
			LeftKey = leftKey;
			RightKey = rightKey;
		}

		public JoinOperator JoinOperator { get; set; }

		public IExpression LeftKey { get; set; }

		public IExpression RightKey { get; set; }

		public override string ToString()
		{
			return string.Format("{0} {1} {2}", LeftKey, JoinOperator, RightKey);
		}
	}
}
