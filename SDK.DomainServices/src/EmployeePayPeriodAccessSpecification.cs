/*
 * Builds an OR filter over an entity's payment period from the periods a token grants. When its
 * token flag is set, each With method ORs in a test of the entity's PaymentPeriod, converted to
 * int, against a fixed constant. The methods return this so they chain. A method whose flag is off
 * leaves the filter unchanged, so the result accepts entities in any granted period.
 */
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class EmployeePayPeriodAccessSpecification<T> : CompositeSpecification<T> where T : IDomainEntity
	{
		public EmployeePayPeriodAccessSpecification<T> WithWeeklyPayPeriod(IToken token)
		{
			// The cache key records the EmployeePaymentPeriod value, not the integer constant, so
			// two specs built from tokens with the same flags compare equal.
			if (token.AccessWeekly)
			{
				var param1 = Expression.Parameter(typeof(T), "arg");
				// T is only constrained to IDomainEntity, so the expression converts the entity to
				// IDomainEntityAccessLevel to reach PaymentPeriod before comparing it as an int.
				OrExpression(Expression.Lambda<System.Func<T, bool>>(Expression.Equal(Expression.Convert(Expression.Property(Expression.Convert(param1, typeof(IDomainEntityAccessLevel)), "PaymentPeriod"), typeof(int)), Expression.Constant(2, typeof(int))), param1), "WithWeeklyPayPeriod", EmployeePaymentPeriod.Weekly);
			}

			return this;
		}

		public EmployeePayPeriodAccessSpecification<T> WithFortnightlyPayPeriod(IToken token)
		{
			if (token.AccessFortnightly)
			{
				var param1 = Expression.Parameter(typeof(T), "arg");
				OrExpression(Expression.Lambda<System.Func<T, bool>>(Expression.Equal(Expression.Convert(Expression.Property(Expression.Convert(param1, typeof(IDomainEntityAccessLevel)), "PaymentPeriod"), typeof(int)), Expression.Constant(1, typeof(int))), param1), "WithFortnightlyPayPeriod", EmployeePaymentPeriod.Fortnightly);
			}

			return this;
		}

		public EmployeePayPeriodAccessSpecification<T> WithFourWeeklyPayPeriod(IToken token)
		{
			if (token.AccessFourWeekly)
			{
				var param1 = Expression.Parameter(typeof(T), "arg");
				OrExpression(Expression.Lambda<System.Func<T, bool>>(Expression.Equal(Expression.Convert(Expression.Property(Expression.Convert(param1, typeof(IDomainEntityAccessLevel)), "PaymentPeriod"), typeof(int)), Expression.Constant(0, typeof(int))), param1), "WithFourWeeklyPayPeriod", EmployeePaymentPeriod.FourWeekly);
			}

			return this;
		}

		public EmployeePayPeriodAccessSpecification<T> WithMonthlyPayPeriod(IToken token)
		{
			if (token.AccessMonthly)
			{
				var param1 = Expression.Parameter(typeof(T), "arg");
				OrExpression(Expression.Lambda<System.Func<T, bool>>(Expression.Equal(Expression.Convert(Expression.Property(Expression.Convert(param1, typeof(IDomainEntityAccessLevel)), "PaymentPeriod"), typeof(int)), Expression.Constant(3, typeof(int))), param1), "WithMonthlyPayPeriod", EmployeePaymentPeriod.Monthly);
			}

			return this;
		}

		public EmployeePayPeriodAccessSpecification<T> WithAnnualPayPeriod(IToken token)
		{
			if (token.AccessAnnually)
			{
				var param1 = Expression.Parameter(typeof(T), "arg");
				OrExpression(Expression.Lambda<System.Func<T, bool>>(Expression.Equal(Expression.Convert(Expression.Property(Expression.Convert(param1, typeof(IDomainEntityAccessLevel)), "PaymentPeriod"), typeof(int)), Expression.Constant(5, typeof(int))), param1), "WithAnnualPayPeriod", EmployeePaymentPeriod.Annually);
			}

			return this;
		}
	}
}
