/*
 * Defines no NI band rules; validation comes only from the inherited hook.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class NIBandValidator : NIBandValidatorInternal
	{
	}
}
