/*
 * Read-only employee record: name, postal address, national insurance and payroll numbers.
 */
namespace Sage.IntegratedPayments.Client.Model.Entities
{
	public interface IEmployee
	{
		string Name { get; }
		IPostalAddress Address { get; }
		string NationalInsuranceNumber { get; }
		string PayrollNumber { get; }

	}
}
