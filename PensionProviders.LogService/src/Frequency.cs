/*
 * Enumerates period frequencies; Unknown comes first, so it is the default zero value.
 */
namespace PensionProviders.LogService
{
    public enum Frequency
    {
        Unknown,
        Single,
        Daily,
        Weekly,
        Fortnightly,
        FourWeekly,
        Monthly,
        Quarterly,
        Yearly,
        TaxWeekly,
        TaxMonthly
    }
}
