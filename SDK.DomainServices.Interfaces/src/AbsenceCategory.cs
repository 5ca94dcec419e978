/*
 * Absence kinds stored as short, with SSP as the default. -1 means undefined and is also named
 * NotSpecified.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(AbsenceCategory.SSP)]
    public enum AbsenceCategory : short
    {
        SSP
        , Holiday
        , Other,
        UNDEFINED = -1,
        NotSpecified = UNDEFINED
    }
}
