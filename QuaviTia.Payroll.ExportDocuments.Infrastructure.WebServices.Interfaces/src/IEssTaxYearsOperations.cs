using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The tax years the online service knows.
    /// </summary>
    public interface IEssTaxYearsOperations
    {
        Task<IResult<IList<TaxYear>>> GetTaxYearsAsync(string authorisationToken);
    }
}
