/*
 * Status codes for a whole calculation run and for each employee; CalculationResults casts the
 * C++/CLI layer's numeric codes into these values.
 */
namespace QuaviTia.Payroll.Core.Calculation.DotNetWrapper
{
    public enum CalculationResult
    {
        /// <summary>
        /// Values are implicit and start at zero in declaration order, so reordering or inserting
        /// members changes the member each cast produces.
        /// </summary>
        NoCalculationPerformed,
        CalculationSuccessful,
        MinimumWageCheckFailed,

        UnableToOpenDatabase,
        UnableToLoadData,
        UnableToSaveData,

        NoCalculationParametersSupplied,
        TaxRefundDue,
        PensionContributionsTooLow,
        UnableToDeductPensionContributions,
        NegativeNetPay,
    }
}
