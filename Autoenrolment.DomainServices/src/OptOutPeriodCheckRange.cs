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
		All = FullRange,//the whole opt out period
		ChangeToOptOutDateAllowed = FullRange,//the period in which the opt out date may still be changed
	}
}
