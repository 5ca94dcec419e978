/*
 * Lists absence kinds with their display texts. Members from None to Historical take implicit
 * values 0 to 34 in declaration order, and the members after them set their values explicitly.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Members match AbsenceReason name for name and in the same order, so their numeric values
    /// line up and both must change together. Historical shares the "Sickness" text with Sickness,
    /// so a lookup by that text cannot tell them apart.
    /// </summary>
    [DefaultValue(AbsenceType.None)]
    public enum AbsenceType
    {
        [Description("None")]
        None
        ,[Description("Sickness")]
        Sickness
        ,[Description("Withhold")]
        Withhold
        ,[Description("Taken")]
        Taken
        ,[Description("Booked")]
        Booked
        ,[Description("Authorised")]
        Authorised
        ,[Description("Unauthorised")]
        Unauthorised
        ,[Description("Medical")]
        Medical
        ,[Description("Educational")]
        Educational
        ,[Description("Compassionate")]
        Compassionate
        ,[Description("Maternity")]
        Maternity
        ,[Description("Paternity")]
        Paternity
        ,[Description("Adoption")]
        Adoption
        ,[Description("Jury")]
        JuryService
        ,[Description("Suspension")]
        Suspension
        ,[Description("Punctuality")]
        Punctuality
        ,[Description("Waiting (P)")]
        Waiting
        ,[Description("Paid (P)")]
        Paid
        ,[Description("NQD (P)")]
        NonQualifying
        ,[Description("Waiting (T)")]
        WaitingPending
        ,[Description("Paid (T)")]
        PaidPending
        ,[Description("NQD (T)")]
        NonQualifyingPending
        ,[Description("Custom 1")]
        Custom1
        ,[Description("Custom 2")]
        Custom2
        ,[Description("Custom 3")]
        Custom3
        ,[Description("Custom 4")]
        Custom4
        ,[Description("Custom 5")]
        Custom5
        ,[Description("Custom 6")]
        Custom6
        ,[Description("Custom 7")]
        Custom7
        ,[Description("Custom 8")]
        Custom8
        ,[Description("Custom 9")]
        Custom9
	    ,[Description("National Holiday")]
        NationalHoliday
        ,[Description("KIT Day")]
        KitDay
        ,[Description("SxP Leave Worked")]
        SxPLeaveWorked
        ,[Description("Sickness")]
        Historical,
        /// <summary>
        /// NotSpecified equals None, so both names parse to 0, and turning 0 back into a name may
        /// give either one.
        /// </summary>
        [Description("None")]
        NotSpecified = None,
        /// <summary>
        /// Historical is 34 when counted from None = 0, so ATB at 35 continues the series.
        /// Inserting a member above Historical would move Historical to 35, where it would clash
        /// with ATB.
        /// </summary>
        [Description("ATB")]
        ATB = 35,
        [Description("Absence From Work")]
        AbsenceFromWork = 36,
        [Description("AU")]
        Au = 37,
        /// <summary>
        /// Bereavement (38) and the other explicit members have values and texts of their own
        /// rather than aliasing an earlier member.
        /// </summary>
        [Description("Bereavement")]
        Bereavement = 38,
        [Description("Election Duties")]
        ElectionDuties = 39,
        /// <summary>
        /// EstimatedSickness is 40, apart from Sickness (1) and Historical (34), which both show as
        /// Sickness.
        /// </summary>
        [Description("Estimated Sickness")]
        EstimatedSickness = 40,
        [Description("Lieu")]
        Lieu = 41,
        /// <summary>
        /// PendingMaternity is 42, not Maternity's 10, so a test for Maternity does not match it.
        /// </summary>
        [Description("Pending Maternity")]
        PendingMaternity = 42
    }
}
