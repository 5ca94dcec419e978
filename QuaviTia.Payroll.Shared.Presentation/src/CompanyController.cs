/*
 * Gives payroll dates and company details by sending a request through the mediator of a newly
 * started unit of work and building a Result from the response. Both methods copy Succeeded and
 * Messages unchanged. They fill a new data object field by field from the response, without
 * AutoMapper. The unit of work lives only for the call and is disposed when the method returns.
 */
using System.Threading.Tasks;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public class CompanyController : ICompanyController, IBaseController
    {
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public CompanyController(IUnitOfWorkProvider unitOfWorkProvider)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
        }

        /// <inheritdoc />
        public async Task<IResult<PayrollDatesDto>> GetPayrollDatesAsync()
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            var request = new GetPayrollDatesRequest();

            var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

            // Data is built unconditionally, even when Succeeded is false, so callers should check
            // Succeeded before relying on the dates.
            var result = new Result<PayrollDatesDto>
            {
                Messages = response.Messages,
                Succeeded = response.Succeeded,
                Data = new PayrollDatesDto
                {
                    ProcessDate = response.ProcessDate,
                    StartOfTaxYear = response.StartOfTaxYear,
                    EndOfTaxYear = response.EndOfTaxYear,
                    TaxMonth = response.TaxMonth,
                    TaxWeek = response.TaxWeek
                }
            };

            return result;
        }
        
        /// <inheritdoc />
        public async Task<IResult<CompanyDetailsDto>> GetCompanyDetailsAsync()
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            var request = new GetCompanyDetailsRequest();

            var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

            // The details object is likewise filled whether or not the request succeeded; Sautref
            // and Econ are copied as they stand.
            var result = new Result<CompanyDetailsDto>()
            {
                Messages = response.Messages,
                Succeeded = response.Succeeded,
                Data = new CompanyDetailsDto
                {
                    CorporationTaxRef = response.CorporationTaxRef,
                    Sautref = response.Sautref,
                    Econ = response.Econ,
                    CompanyName = response.CompanyName
                }
            };
            return result;
        }
    }
}
