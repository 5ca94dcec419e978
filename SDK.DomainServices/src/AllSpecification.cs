/*
 * Accepts every non-null entity by building m => m != null, recorded under the name
 * AllSpecification with a null cache parameter.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class AllSpecification<T> : CompositeSpecification<T> where T : class, IDomainEntity
	{
		public AllSpecification()
		{
			var param1 = Expression.Parameter(typeof(T), "m");
			AndExpression(Expression.Lambda<Func<T, bool>>(Expression.NotEqual(param1, Expression.Constant(null)), param1), "AllSpecification", null);
		}
	}
}
