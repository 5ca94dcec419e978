/*
 * Works out a tax code from a starter checklist. When the caller gives no emergency tax code, the
 * method first asks for the payroll process date and tax-year end, then uses them to fetch the
 * emergency code. A lookup that fails without throwing leaves the code null. The checklist DTO is
 * then mapped to the domain model and sent with that code in a calculation request, and the
 * response is mapped to a tax code DTO returned with its success flag and messages.
 */
namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    using AutoMapper;
    using QuaviTia.Payroll.Application;
    using QuaviTia.Payroll.Application.TaxParameters;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Employees.HR.Application;
    using QuaviTia.Payroll.Shared.Application;
    using System;

    public class StarterChecklistController : IStarterChecklistController
    {
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;
        private readonly IMapper _mapper;

        public StarterChecklistController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        public IResult<Shared.Presentation.TaxCodeDto> CalculateTaxCode(
            Shared.Presentation.StarterChecklistDto starterChecklist,
            string emergencyTaxCode)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            // Any non-null code skips both lookups and goes straight to the calculation.
            if (emergencyTaxCode == null)
            {
                DateTime? endOfTaxYear = null;
                DateTime? processDate = null;
                // The payroll dates and emergency code lookups are caught, and their failure is
                // returned as a failed result rather than thrown.
                try
                {
                    var payrollDateQuery = new GetPayrollDatesRequest();
                    // Result blocks until the request finishes; a faulted task throws here and is
                    // caught below.
                    var payrollResponse = unitOfWork.Mediator.Send(payrollDateQuery).Result;
                    processDate = payrollResponse.ProcessDate;
                    endOfTaxYear = payrollResponse.EndOfTaxYear;

                    // Value throws if the payroll dates response has no process date or tax-year
                    // end; that throw is caught below.
                    var emergencyCodeQuery = new GetEmergencyTaxCodeRequest()
                    {
                        ProcessDate = processDate.Value,
                        EndOfTaxYear = endOfTaxYear.Value
                    };

                    var emergencyCodeResponse = unitOfWork.Mediator
                        .Send(emergencyCodeQuery).Result;

                    // An unsuccessful response keeps emergencyTaxCode null and carries on to the
                    // calculation instead of failing.
                    if (emergencyCodeResponse.Succeeded)
                    {
                        emergencyTaxCode = emergencyCodeResponse.EmergencyTaxCode;
                    }
                }
                catch (Exception e)
                {
                    return e.ToFailure<Shared.Presentation.TaxCodeDto>();
                }
            }

            // This request runs outside the try, so an exception from mapping or from the
            // calculation reaches the caller.
            var query = new CalculateTaxCodeRequest()
            {
                StarterChecklist = _mapper.Map<QuaviTia.Payroll.Domain.Core.Model.StarterChecklist>(starterChecklist),
                EmergencyTaxCode = emergencyTaxCode
            };

            var response = unitOfWork.Mediator.Send(query);
            var responseResult = response.Result;

            var taxCodeDto = _mapper.Map<Shared.Presentation.TaxCodeDto>(responseResult);

            return new Result<Shared.Presentation.TaxCodeDto>()
            {
                Succeeded = response.Result.Succeeded,
                Messages = response.Result.Messages,
                Data = taxCodeDto
            };
        }
    }
}
