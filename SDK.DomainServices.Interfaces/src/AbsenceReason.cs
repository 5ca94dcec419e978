/*
 * Absence reasons, each described by a one-character code that GetValueFromDescription maps back
 * case-sensitively, so "X" gives Waiting (16) and "x" gives WaitingPending (19). Values run in
 * declaration order from None (0), and there is no DefaultValue, so Default() throws.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    public enum AbsenceReason
    {
        /// <summary>
        /// A code that matches nothing also returns default(T), which is None, so a failed lookup
        /// looks the same as looking up "None".
        /// </summary>
        [Description("None")]
        None
        ,[Description("A")]
        Sickness
        ,[Description("W")]
        Withhold
        ,[Description("H")]
        Taken
        ,[Description("B")]
        Booked
        ,[Description("Z")]
        Authorised
        ,[Description("U")]
        Unauthorised
        ,[Description("D")]
        Medical
        ,[Description("E")]
        Educational
        ,[Description("C")]
        Compassionate
        ,[Description("M")]
        Maternity
        ,[Description("F")]
        Paternity
        ,[Description("K")]
        Adoption
        ,[Description("J")]
        JuryService
        ,[Description("S")]
        Suspension
        ,[Description("T")]
        Punctuality
        ,[Description("X")]
        Waiting
        ,[Description("P")]
        Paid
        ,[Description("=")]
        NonQualifying
        ,[Description("x")]
        WaitingPending
        ,[Description("p")]
        PaidPending
        ,[Description("-")]
        NonQualifyingPending
        ,[Description("1")]
        Custom1
        ,[Description("2")]
        Custom2
        ,[Description("3")]
        Custom3
        ,[Description("4")]
        Custom4
        ,[Description("5")]
        Custom5
        ,[Description("6")]
        Custom6
        ,[Description("7")]
        Custom7
        ,[Description("8")]
        Custom8
        ,[Description("9")]
        Custom9
	    ,[Description("N")]
        NationalHoliday
        ,[Description("I")]
        KitDay
        ,[Description("L")]
        SxPLeaveWorked
        ,[Description(" ")]
        Historical,
        /// <summary>
        /// This shares None's value and description, so Description() returns "None" whichever of
        /// the two names ToString() reports.
        /// </summary>
        [Description("None")]
        NotSpecified = None
    }
}
