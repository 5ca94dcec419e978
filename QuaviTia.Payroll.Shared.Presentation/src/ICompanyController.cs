/*
 * Contract for asynchronously reading company-wide payroll dates and company details, each
 * returned as a DTO inside an IResult wrapper.
 */
using MediatR;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public interface ICompanyController : IBaseController
    {
        Task<IResult<PayrollDatesDto>> GetPayrollDatesAsync();

        Task<IResult<CompanyDetailsDto>> GetCompanyDetailsAsync();
    }
}
