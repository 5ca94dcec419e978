/*
 * Stores a join between two data objects as plain mutable state: a join type, join keys and left
 * and right operands, all set by the constructor and replaceable through properties. Because it
 * also implements IDataObject, a join can itself serve as an operand of another join.
 */
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.DataProvider
{
	internal class VallaZoQueryJoin : IJoin, IDataObject
	{
		private JoinType _joinType;
		private IJoinKeys _joinKeys;
		private IDataObject _leftObject;
		private IDataObject _rightObject;

		internal VallaZoQueryJoin(JoinType joinType,
			IJoinKeys joinKeys,
			IDataObject leftObject,
			IDataObject rightObject)
		{
			_joinType = joinType;
			_joinKeys = joinKeys;
			_leftObject = leftObject;
			_rightObject = rightObject;
		}

		/// <summary>
		/// ConditionalJoinType and JoinType read and write the same field, so setting either one
		/// changes both.
		/// </summary>
		public JoinType ConditionalJoinType
		{
			get
			{
				return _joinType;
			}
			set
			{
				_joinType = value;
			}
		}

		public JoinType JoinType
		{
			get
			{
				return _joinType;
			}
			set
			{
				_joinType = value;
			}
		}

		public IJoinKeys JoinKeys
		{
			get
			{
				return _joinKeys;
			}
			set
			{
				_joinKeys = value;
			}
		}

		public IDataObject LeftObject
		{
			get
			{
				return _leftObject;
			}
			set
			{
				_leftObject = value;
			}
		}

		public IDataObject RightObject
		{
			get
			{
				return _rightObject;
			}
			set
			{
				_rightObject = value;
			}
		}
	}
}
