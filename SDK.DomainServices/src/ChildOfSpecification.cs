/*
 * Filters children by parent by building m => m.Parent == parentUid, reading Parent through the
 * IBaseDomainEntity getter. parentUid is recorded as the cache parameter, so specs for equal
 * parents compare equal.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class ChildOfSpecification<TParent, TChild> : CompositeSpecification<TChild>
		where TParent : class, IDomainEntity
		where TChild : class, IDomainEntity
	{
		public ChildOfSpecification(IIdentifier parentUid)
		{
			var param1 = Expression.Parameter(typeof(TChild), "m");
			AndExpression(Expression.Lambda<Func<TChild, bool>>(Expression.Equal(Expression.Property(param1, typeof(IBaseDomainEntity).GetMethod("get_Parent")), Expression.Constant(parentUid)), param1), "ChildOfSpecification", parentUid);
		}
	}
}
