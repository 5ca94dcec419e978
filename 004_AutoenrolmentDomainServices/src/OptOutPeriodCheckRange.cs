namespace Autoenrolment.DomainServices
{
	public enum OptOutPeriodCheckRange
	{
		/// <summary>
		/// The values are powers of two, but whether they are meant to be combined depends on the
		/// callers.
		/// </summary>
		FullRange = 1,//from optoutStart to extendedPeriodEnd
		ExpiryOnly = 2,//from optoutPeriodEnd to extendedPeriodEnd
		ForceExtended = 4,//from envelope of normal to extended start/end/Expiry
	}
}
