/*
 * Lists employment status types from Blank 0 to Deemed 7, each with a display description.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Blank)]
    public enum EmploymentStatusType
    {
        [Description("")]
        Blank,

        [Description("Full Time")]
        FullTime,

        [Description("Part Time")]
        PartTime,

        [Description("Temporary")]
        Temporary,

        [Description("Contractor")]
        Contractor,

        [Description("Expatriate")]
        Expatriate,

        [Description("Pension")]
        Pension,

        [Description("Deemed")]
        Deemed,
        /// <summary>
        /// NotSpecified equals Blank, so an unspecified status and a blank one are the same value 0
        /// and can't be told apart after assignment.
        /// </summary>
        [Description("")]
        NotSpecified = Blank
    }
}
