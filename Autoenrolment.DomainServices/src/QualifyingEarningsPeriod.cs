/*
 * Pay frequencies numbered implicitly from Annual 0 and Weekly 1 through to Biannual 7, so the
 * default value is Annual.
 */
namespace Autoenrolment.DomainServices
{
    public enum QualifyingEarningsPeriod
	{
		Annual = 0,
		Weekly,
		Monthly,
		Fortnightly,
		FourWeekly,
		Quarterly,
		FourMonthly,
		Biannual,
	}
}
