using Sage.Expressions;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// An implementation of IJoinKey used internally by VallaZoQueryTable.
	/// </summary>
	internal class VallaZoQueryJoinKey : IJoinKey
	{
		#region Variables
		/// <summary>
		/// Fields and properties are settable after construction, so a key can be retargeted while
		/// it is in use.
		/// </summary>
		private JoinOperator _joinOperator;
		private IExpression _leftKey;
		private IExpression _rightKey;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="joinOperator">The operator used to join the keys</param>
		/// <param name="leftKey">The left key</param>
		/// <param name="rightKey">The right key</param>
		internal VallaZoQueryJoinKey(JoinOperator joinOperator, IExpression leftKey, IExpression rightKey)
		{
			_joinOperator = joinOperator;
			_leftKey = leftKey;
			_rightKey = rightKey;
		}
		#endregion

		#region Properties

		#region JoinOperator
		public JoinOperator JoinOperator
		{
			get { return _joinOperator; }
			set { _joinOperator = value; }
		}
		#endregion

		#region LeftKey
		public IExpression LeftKey
		{
			get { return _leftKey; }
			set { _leftKey = value; }
		}
		#endregion

		#region RightKey
		public IExpression RightKey
		{
			get { return _rightKey; }
			set { _rightKey = value; }
		}
		#endregion

		#endregion
	}
}
