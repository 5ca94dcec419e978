using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// A wrapper around data preparation operations.
    /// </summary>
    public interface IDataPreparationOperations
    {
        /// <summary>
        /// Prepares p60 data for the end of the provide tax year.
        /// </summary>
        /// <param name="endOfTaxYear">The 4 digit end of tax year</param>
        IResult PrepareP60Data(int endOfTaxYear);
    }
}
