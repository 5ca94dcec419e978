using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces
{
    /// <summary>
    /// Prepares the payroll's report data that documents are made from.
    /// </summary>
    public interface IDataPreparationOperations
    {
        /// <summary>
        /// Prepares the P60 data of the tax year that ends in the given (four digit) year.
        /// </summary>
        IResult PrepareP60Data(int endOfTaxYear);
    }
}
