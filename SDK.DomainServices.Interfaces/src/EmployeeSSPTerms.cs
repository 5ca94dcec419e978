/*
 * Chooses sick pay terms, with Blank at 0 holding an empty description.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Blank)]
    public enum EmployeeSSPTerms
    {
        [Description("")]
        Blank,

        [Description("Company Sick Pay")]
        CompanySickPay,

        [Description("Occupational Sick Pay")]
        OccupationalSickPay
    }
}
