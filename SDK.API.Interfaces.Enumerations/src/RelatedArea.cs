/*
 * Names the program area a notification concerns, with display text in each Description attribute.
 * No member sets a value, so they count from Settings at 0 to Registrations at 15, and Settings is
 * the default.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The area of the program that a notification relates to.
    /// </summary>
    [Serializable]
    public enum RelatedArea
    {
        [Description("Settings")]
        Settings,
        [Description("Employers' duties")]
        EmployersDuties,
        [Description("AE rules")]
        AERules,
        [Description("Assessment")]
        Assessment,
        [Description("Employee")]
        Employee,
        [Description("Employee eligibility")]
        EmployeeEligibilty,
        [Description("Postponement")]
        Postponement,
        [Description("Pension")]
        Pension,
        [Description("Group")]
        Group,
        [Description("Provider")]
        Provider,
        [Description("Export")]
        Export,
        [Description("Correspondence")]
        Correspondence,
        [Description("Letters")]
        Letters,
        [Description("Early opt-in publishing")]
        EarlyOptInPublishing,
        [Description("Phasing")]
        Phasing,
        /// <summary>
        /// Registrations is last at 15, so areas appended after it leave every existing value
        /// unchanged.
        /// </summary>
        [Description("Registrations")]
        Registrations
    }
}
