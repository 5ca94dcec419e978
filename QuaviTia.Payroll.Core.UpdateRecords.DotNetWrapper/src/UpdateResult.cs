/*
 * Lists the outcomes an update can report, both overall and for each employee. ResultsFromCli
 * casts the wrapper's numeric codes to these members by position, so the member order must not
 * change.
 */
using UpdateRecords = QuaviTia.Payroll.Core.UpdateRecords;

namespace QuaviTia.Payroll.Core.UpdateRecords.DotNetWrapper
{
    public enum UpdateResult
    {
        NoUpdatePerformed,
        UpdateSuccessful,
        UnableToOpenDatabase,
        UnableToLoadData,
        UnableToUpdateEmployee,
        NoUpdateParametersSupplied,
        UpdateAlreadyExists,
        LaterUpdateExists,
        NoEmployee,
        EmployeeIsLeaver,
        OldNICategory,
        U21NICategory,
        ContNICategory,
        U25NICategory,
        VeteranNICategory,
        FreeportNICategory,
        InvestmentZoneNICategory,
        InvalidTaxCode,
        InvalidTaxCodeForYear,
        EmployeeIsOnHold,
    }
}
