/*
 * Concrete validator with no P38A employee rules of its own.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class P38AEmployeeValidator : P38AEmployeeValidatorInternal
	{
	}
}
