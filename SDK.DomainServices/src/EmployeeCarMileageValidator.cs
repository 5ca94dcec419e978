/*
 * Concrete car mileage validator; it adds no rules of its own.
 */
namespace SDK.DomainServices
{
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public class EmployeeCarMileageValidator : EmployeeCarMileageValidatorInternal
    {
    }
}
