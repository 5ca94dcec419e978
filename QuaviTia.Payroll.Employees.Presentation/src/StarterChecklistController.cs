namespace QuaviTia.Payroll.Employees.Presentation;

using System;
using AutoMapper;
using QuaviTia.Payroll.Application.TaxParameters;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.Application;
using QuaviTia.Payroll.Shared.Application;
using QuaviTia.Payroll.Shared.Presentation;
using Microsoft.Extensions.Logging.Abstractions;
using MediatR;

public class StarterChecklistController : IStarterChecklistController, IBaseController
{
    private readonly IUnitOfWorkProvider _unitOfWorkProvider;

    private readonly IMapper _mapper;

    public StarterChecklistController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
    {
        _unitOfWorkProvider = unitOfWorkProvider;
        _mapper = mapper;
    }

    /// <summary>
    /// A null emergencyTaxCode means the code is looked up for the current payroll dates. A
    /// non-null value, including an empty string, is used as given.
    /// </summary>
    public IResult<TaxCodeDto> CalculateTaxCode(StarterChecklistDto starterChecklist, string emergencyTaxCode)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        if (emergencyTaxCode == null)
        {
            DateTime? endOfTaxYear = null;
            DateTime? processDate = null;
            try
            {
                var datesRequest = new GetPayrollDatesRequest();
                var datesResponse = unitOfWork.Mediator.Send(datesRequest).Result;
                // The dates response's Succeeded flag is not checked here. The .Value calls below
                // throw InvalidOperationException if either date is null, and they sit inside the
                // try, so that exception is turned into a failure result.
                processDate = datesResponse.ProcessDate;
                endOfTaxYear = datesResponse.EndOfTaxYear;
                var getEmergencyTaxCodeRequest = new GetEmergencyTaxCodeRequest { ProcessDate = processDate.Value, EndOfTaxYear = endOfTaxYear.Value };
                var getEmergencyTaxCodeResponse = unitOfWork.Mediator.Send(getEmergencyTaxCodeRequest).Result;
                // When the lookup reports failure without throwing, emergencyTaxCode stays null
                // and the calculation still runs with it.
                if (getEmergencyTaxCodeResponse.Succeeded)
                {
                    emergencyTaxCode = getEmergencyTaxCodeResponse.EmergencyTaxCode;
                }
            }
            catch (Exception e)
            {
                // Any exception from the payroll dates or emergency code lookup comes back as a
                // failed result instead of propagating.
                return e.ToFailure<TaxCodeDto>();
            }
        }
        var request = new CalculateTaxCodeRequest
        {
            StarterChecklist = _mapper.Map<StarterChecklist>(starterChecklist),
            EmergencyTaxCode = emergencyTaxCode
        };

        var response = unitOfWork.Mediator.Send(request);

        var dto = _mapper.Map<TaxCodeDto>(response.Result);

        return new Result<TaxCodeDto>
        {
            Succeeded = response.Result.Succeeded,
            Messages = response.Result.Messages,
            Data = dto
        };
    }
}
