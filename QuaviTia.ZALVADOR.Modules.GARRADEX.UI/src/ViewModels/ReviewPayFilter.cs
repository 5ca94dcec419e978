/*
 * Defines pay review filter choices by role, capacity and employment type, plus All, Alerts and
 * Incomplete, with each Description attribute giving the text shown.
 */
namespace GARRADEX.UI.ViewModels
{
    public enum ReviewPayFilter
    {
        /// <summary>
        /// No member sets a value, so All is 0 and PartTime is 13, and inserting a member shifts
        /// every later value.
        /// </summary>
        [System.ComponentModel.Description("All")]
        All,
        [System.ComponentModel.Description("Alerts")]
        Alerts,
        [System.ComponentModel.Description("Role: Officer")]
        RoleOfficer,
        [System.ComponentModel.Description("Role: Practitioner")]
        RolePractitioner,
        /// <summary>
        /// This single choice spans the four capacities its text lists.
        /// </summary>
        [System.ComponentModel.Description("Capacity: Nurse, Midwife, Health Visitor, Physiotherapist")]
        CapacityNurseMidWifeHealthVisitorPhysio,
        [System.ComponentModel.Description("Capacity: Nurse Tutor")]
        CapacityNurseTutor,
        [System.ComponentModel.Description("Capacity: Medical Staff")]
        CapacityMedicalStaff,
        /// <summary>
        /// The two Others choices differ only in non-manual versus manual, and both are marked APC
        /// in their text.
        /// </summary>
        [System.ComponentModel.Description("Capacity: Others (non-manual – APC)")]
        CapacityOthersNonManual,
        [System.ComponentModel.Description("Capacity: Others (manual – APC)")]
        CapacityOthersManual,
        [System.ComponentModel.Description("Capacity: Dental staff")]
        CapacityOthersDentalStaff,
        [System.ComponentModel.Description("Capacity: Ophthalmic Practitioner")]
        CapacityOthersOphthalmicPractitioner,
        [System.ComponentModel.Description("Incomplete")]
        Incomplete,
        /// <summary>
        /// These employment type texts use a hyphen where the role and capacity texts use a colon.
        /// </summary>
        [System.ComponentModel.Description("Employment Type - Full Time")]
        FullTime,
        [System.ComponentModel.Description("Employment Type - Part Time")]
        PartTime
    }
}
