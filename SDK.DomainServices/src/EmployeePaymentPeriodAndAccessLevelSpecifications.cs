/*
 * ANDs together up to two filters. WithPayPeriod adds the OR of every payment period the token
 * allows, and WithAccessLevel adds the token's access-level filter. Each is keyed by the token
 * itself, and both return this for chaining.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class EmployeePaymentPeriodAndAccessLevelSpecifications<T> : CompositeSpecification<T> where T : IDomainEntity
	{
		public EmployeePaymentPeriodAndAccessLevelSpecifications<T> WithPayPeriod(IToken token)
		{
			AndExpression(new EmployeePayPeriodAccessSpecification<T>().WithWeeklyPayPeriod(token).WithFortnightlyPayPeriod(token).WithFourWeeklyPayPeriod(token).WithMonthlyPayPeriod(token).WithAnnualPayPeriod(token).ToExpression(), "WithPayPeriod", token);
			return this;
		}

		public EmployeePaymentPeriodAndAccessLevelSpecifications<T> WithAccessLevel(IToken token)
		{
			AndExpression(new EmployeeAccessLevelSpecification<T>(token).ToExpression(), "WithAccessLevel", token);
			return this;
		}
	}
}
