using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary>
	/// Limits employee records to those the signed-in user is cleared to see: a record whose
	/// AccessLevel equals the user's clearance, or, when the user may access lower levels, any
	/// level up to it. A record with no access level matches no user.
	/// </summary>
	public class EmployeeAccessLevelSpecification<T> : CompositeSpecification<T> where T : IDomainEntity
	{
		public EmployeeAccessLevelSpecification(IToken token)
		{
			var param1 = Expression.Parameter(typeof(T), "arg");
			var accessLevel = Expression.Convert(Expression.Property(Expression.Convert(param1, typeof(IDomainEntityAccessLevel)), "AccessLevel"), typeof(int?));
			var clearance = Expression.Constant(token.AccessLevel, typeof(int?));
			var comparison = token.AccessLowerLevels
				? Expression.LessThanOrEqual(accessLevel, clearance)
				: Expression.Equal(accessLevel, clearance);

			AndExpression(Expression.Lambda<System.Func<T, bool>>(Expression.AndAlso(Expression.NotEqual(accessLevel, Expression.Constant(null, typeof(int?))), comparison), param1), "WithAccessLevel", new object[] { token.AccessLevel, token.AccessLowerLevels });
		}
	}
}
