/*
 * The part of a day an absence covers, stored as short. -1 means undefined.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(AbsenceHalfDayType.FullDay)]
    public enum AbsenceHalfDayType : short
    {
        FullDay
        ,AM
        ,PM,
        Undefined = -1
    }
}
