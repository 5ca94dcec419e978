/*
 * Declares the enumerations for gender, personal title, starter or leaver status and payment
 * frequency used by the data provision records; in each of them the first member is zero, so a
 * field left at its default value reads as Unknown or None.
 */
namespace SDK.DataProvision.Interfaces
{
    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }

    public enum Title
    {
        [System.ComponentModel.Description("Unknown")]
        Unknown = 0,
        [System.ComponentModel.Description("Mr.")]
        Mr = 1,
        [System.ComponentModel.Description("Mrs.")]
        Mrs,
        [System.ComponentModel.Description("Miss.")]
        Miss,
        [System.ComponentModel.Description("Ms.")]
        Ms,
        [System.ComponentModel.Description("Dr.")]
        Dr,
        [System.ComponentModel.Description("Sir")]
        Sir,
        [System.ComponentModel.Description("Prof.")]
        Prof,
        [System.ComponentModel.Description("The Rev.")]
        TheRev,
        [System.ComponentModel.Description("The Hon.")]
        TheHon
    }

    public enum StarterLeaverStatus
    {
        None, // required when first introducing a series of calculated schedules
        Starter,
        Leaver,
    }

    public enum Frequency
    {
        Unknown = 0,
        Single,
        Daily,
        Weekly,
        Fortnightly,
        FourWeekly,
        Monthly,
        Quarterly,
        Yearly,
        TaxWeekly,
        TaxMonthly,
        Continuous,
    }
}
