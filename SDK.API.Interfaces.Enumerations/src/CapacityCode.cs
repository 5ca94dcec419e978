/*
 * Lists staff capacity codes whose Description begins with the two-digit code equal to the
 * member's value, for example Dental = 8 shows "08 Dental staff".
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    public enum CapacityCode
    {
        /// <summary>
        /// Blank is 0 with empty text and there is no DefaultValue, so an unset field reads as
        /// Blank; values 6, 7 and 9 have no member.
        /// </summary>
        [Description("")] Blank = 0,
        [Description("01 Nurse, Midwife, Health Visitor, Physiotherapist")] Nurse = 1,
        [Description("02 Nurse Tutor")] NurseTutor = 2,
        [Description("03 Medical staff")] MedicalStaff = 3,
        [Description("04 Others (non-manual – APC)")] OthersNonManual = 4,
        [Description("05 Others (manual – APC)")] OthersManual = 5,
        [Description("08 Dental staff")] Dental = 8,
        [Description("10 Ophthalmic Practitioner")] Ophthalmic = 10
    }
}
