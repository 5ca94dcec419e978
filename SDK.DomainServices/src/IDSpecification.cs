using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary>
	/// Matches the entity whose UID equals the given key, or any entity whose UID is one of the
	/// given keys.
	/// </summary>
	public class IDSpecification<T> : CompositeSpecification<T> where T : class, IDomainEntity
	{
		public IDSpecification(IIdentifier uid)
		{
			AndExpression(UidEquals(uid), "IDSpecification", uid);
		}

		public IDSpecification(List<IIdentifier> uids)
		{
			// No keys match no entity.
			if (uids.Count == 0)
				AndExpression(m => false, "IDSpecification", uids.Count);
			foreach (var uid in uids)
			{
				OrExpression(UidEquals(uid), "IDSpecification", uid);
			}
		}

		private static Expression<Func<T, bool>> UidEquals(IIdentifier uid)
		{
			// Built like ChildOfSpecification: the key goes into the expression as a constant.
			var param1 = Expression.Parameter(typeof(T), "m");
			return Expression.Lambda<Func<T, bool>>(Expression.Equal(Expression.Property(param1, typeof(IBaseDomainEntity).GetMethod("get_UID")), Expression.Constant(uid)), param1);
		}
	}
}
