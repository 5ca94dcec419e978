/*
 * Defines the coded answers on a starter record: title, pay frequency and method, form provided,
 * starting declaration, gender, marital status, rate and hours periods, and the two deduction
 * questions. Each enum starts at 1, so 0 names no member, and several give a second name to an
 * existing value.
 */
using System.ComponentModel;

namespace QuaviTia.Services.WebServices.Interfaces.Enums
{
    #region Enumerations
    /// <summary>
    /// Description holds the display text, which can differ from the member name, as with TheRev
    /// and "The Rev.".
    /// </summary>
    public enum TitleEnum
    {
        [Description("Mr.")]
        Mr = 1,
        [Description("Mrs.")]
        Mrs,
        [Description("Miss.")]
        Miss,
        [Description("Ms.")]
        Ms,
        [Description("Dr.")]
        Dr,
        [Description("Sir")]
        Sir,
        [Description("Prof.")]
        Prof,
        [Description("The Rev.")]
        TheRev,
        [Description("The Hon.")]
        TheHon
    }

    public enum PayFrequencyEnum
    {
        Annually = 1,
        Weekly,
        Fortnightly,
        FourWeekly,
        Monthly,
        Ntc
    }

    public enum PayMethodEnum
    {
        Bacs = 1,
        Cash,
        Cheque,
        CreditTransfer,
        DirectBacs,
        SalaryPayments,
        Hand,
        NotApplicable,
        // The names the ESS starter form gives two of the methods above.
        BACS = Bacs,
        Credit = CreditTransfer
    }

    public enum FormProvidedEnum
    {
        P45 = 1,
        StarterChecklist,
        // The starter form's name for the checklist.
        StartStatement = StarterChecklist
    }
    public enum StartingDeclarationEnum
    {
        StatementA = 1,
        StatementB,
        StatementC,
        None,
    }
    public enum GenderEnum
    {
        Male = 1,
        Female,
        NotRecorded
    }
    public enum MaritalStatusEnum
    {
        Single = 1,
        Married,
        Divorced,
        Widowed,
        CivilPartnership,
        Other,
        DissolvedCp
    }
    /// <summary>
    /// Unlike HoursPeriodEnum, this one includes Hour.
    /// </summary>
    public enum RatePeriodEnum
    {
        Week = 1,
        Fortnight,
        FourWeeks,
        Month,
        Year,
        Hour,
        Day
    }
    /// <summary>
    /// Agrees with RatePeriodEnum only for Week through Month; Day is 5 here but 7 there, and Year
    /// is 6 here but 5 there, so convert between them by name.
    /// </summary>
    public enum HoursPeriodEnum
    {
        Week = 1,
        Fortnight,
        FourWeeks,
        Month,
        Day,
        Year
    }
    public enum ContSlDedEnum
    {
        No = 1,
        YesPlanType1,
        YesPlanType2,
        YesPlanType4,
        Type5,
        // The starter form's names for the deductions above.
        NonUsed = No,
        Type1 = YesPlanType1,
        Type2 = YesPlanType2,
        Type4 = YesPlanType4
    }
    public enum ContPglDedEnum
    {
        No = 1,
        Yes,
        // The starter form's names for the two answers.
        NotInUsed = No,
        InUsed = Yes
    }
    #endregion
}
