/*
 * Exposes person operations for payroll employees as Result objects. Each method starts its own
 * unit of work, sends one or more MediatR requests through that unit's Mediator, and copies the
 * handler's Succeeded flag, Messages and any data into a Result. Add and Update, in sync and async
 * forms, first ask for the payroll dates. They then pass the end of tax year into the AutoMapper
 * mapping from PersonDto to domain Person through the mapping options' Items. Each unit of work is
 * disposed when its method returns, after the response has been read.
 */
namespace QuaviTia.Payroll.Employees.Presentation;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using QuaviTia.Payroll.Employees.Application;
using QuaviTia.Payroll.Shared.Application;
using QuaviTia.Payroll.Shared.Presentation;
using Microsoft.Extensions.Logging.Abstractions;
using MediatR;
using Common;

public class PayrollPersonController : IPayrollPersonController, IBaseController
{
    /// <summary>
    /// Key under which the end of tax year from the payroll dates request is stored in the mapping
    /// options' Items when a PersonDto is mapped to a domain Person.
    /// </summary>
    private const string _endOfTaxYearKey = "EndOfTaxYear";

    private readonly IMapper _mapper;
    private readonly IUnitOfWorkProvider _unitOfWorkProvider;

    public PayrollPersonController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
    {
        _unitOfWorkProvider = unitOfWorkProvider;
        _mapper = mapper;
    }

    public IResult<IList<PersonDto>> Get()
    {
        // The using declaration disposes the unit of work at the end of the method. The response's
        // Result is read in the return expression first, so the blocking wait on the handler
        // finishes while the unit is still open.
        using var unitOfWork = _unitOfWorkProvider.Start();
        var request = new GetPeopleRequest();
        var response = unitOfWork.Mediator.Send(request);

        return new Result<IList<PersonDto>>
        {
            Succeeded = response.Result.Succeeded,
            Messages = response.Result.Messages,
            Data = _mapper.Map<IList<PersonDto>>(response.Result.People)
        };
    }

    public IResult<bool> Add(PersonDto dto)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var datesRequest = new GetPayrollDatesRequest();
        var datesResponse = unitOfWork.Mediator.Send(datesRequest).Result;
        // If the dates lookup fails, a failed result with no messages is returned and no
        // AddPersonRequest is sent, so no person is added.
        if (!datesResponse.Succeeded)
        {
            return new Result<bool>
            {
                Succeeded = false
            };
        }

        // The mapping callback puts the end of tax year into Items before the mapping runs, so the
        // Person mapping can find it under the EndOfTaxYear key.
        var request = new AddPersonRequest
        {
            Person = _mapper.Map<Domain.Core.Model.Person>(dto, opts => opts.Items[_endOfTaxYearKey] = datesResponse?.EndOfTaxYear)
        };
        var response = unitOfWork.Mediator.Send(request);

        return new Result<bool>
        {
            Succeeded = response.Result.Succeeded,
            Messages = response.Result.Messages
        };
    }
    public async Task<IResult<bool>> AddAsync(PersonDto dto)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var datesRequest = new GetPayrollDatesRequest();
        // The dates request is waited on synchronously through Result; only the add request below
        // is awaited.
        var datesResponse = unitOfWork.Mediator.Send(datesRequest).Result;
        if (!datesResponse.Succeeded)
        {
            return new Result<bool>
            {
                Succeeded = false
            };
        }

        var request = new AddPersonRequest
        {
            Person = _mapper.Map<Domain.Core.Model.Person>(dto, opts => opts.Items[_endOfTaxYearKey] = datesResponse?.EndOfTaxYear)
        };
        var response = await unitOfWork.Mediator.Send(request);

        // The awaited response is used directly here, where the sync Add reads it through the
        // task's Result.
        return new Result<bool>
        {
            Succeeded = response.Succeeded,
            Messages = response.Messages
        };
    }

    public IResult<PaymentFrequencyValidationStatus> ValidatePaymentFrequencies(IList<PersonDto> employeesToImport)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var request = new ValidatePaymentFrequenciesRequest
        {
            People = _mapper.Map<IList<Domain.Core.Model.Person>>(employeesToImport)
        };

        // Send returns a task, and the Result reads below block until the handler finishes. The
        // handler's status object is returned as Data without mapping.
        var response = unitOfWork.Mediator.Send(request);

        return new Result<PaymentFrequencyValidationStatus>
        {
            Succeeded = response.Result.Succeeded,
            Messages = response.Result.Messages,
            Data = response.Result.Data
        };
    }

    public IResult<bool> Update(PersonDto dto)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var datesRequest = new GetPayrollDatesRequest();
        var datesResponse = unitOfWork.Mediator.Send(datesRequest).Result;
        // A failed dates lookup stops the update before any UpdatePersonRequest is sent; the
        // returned result has Succeeded false and no messages.
        if (!datesResponse.Succeeded)
        {
            return new Result<bool>
            {
                Succeeded = false
            };
        }

        var request = new UpdatePersonRequest
        {
            Person = _mapper.Map<Domain.Core.Model.Person>(dto, opts => opts.Items[_endOfTaxYearKey] = datesResponse?.EndOfTaxYear)
        };
        var response = unitOfWork.Mediator.Send(request);

        return new Result<bool>
        {
            Succeeded = response.Result.Succeeded,
            Messages = response.Result.Messages
        };
    }
    public async Task<IResult<bool>> UpdateAsync(PersonDto dto)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var datesRequest = new GetPayrollDatesRequest();
        var datesResponse = unitOfWork.Mediator.Send(datesRequest).Result;
        if (!datesResponse.Succeeded)
        {
            return new Result<bool>
            {
                Succeeded = false
            };
        }

        var request = new UpdatePersonRequest
        {
            Person = _mapper.Map<Domain.Core.Model.Person>(dto, opts => opts.Items[_endOfTaxYearKey] = datesResponse?.EndOfTaxYear)
        };
        var response = await unitOfWork.Mediator.Send(request);

        return new Result<bool>
        {
            Succeeded = response.Succeeded,
            Messages = response.Messages
        };
    }

    /// <summary>
    /// A null processDate is passed on unchanged in the request, and the count returned by the
    /// handler becomes the result's Data.
    /// </summary>
    public async Task<IResult<int>> CountActiveEmployeesAsync(DateTime? processDate)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var request = new CountActiveEmployeesRequest
        {
            ProcessDate = processDate
        };
        var response = await unitOfWork.Mediator.Send(request);

        return new Result<int>
        {
            Succeeded = response.Succeeded,
            Messages = response.Messages,
            Data = response.EmployeeCount
        };
    }

    public IResult<ICollection<IValidationResultHolder>> ValidatePerson(PersonDto personDto)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        // This mapping sets no EndOfTaxYear item, unlike the mappings in Add and Update.
        var person = _mapper.Map<Domain.Core.Model.Person>(personDto);
        var request = new ValidatePersonRequest
        {
            PersonToValidate = person
        };
        var response = unitOfWork.Mediator.Send(request);
        
        return new Result<ICollection<IValidationResultHolder>>
        {
            Succeeded = response.Result.Succeeded,
            Messages = response.Result.Messages,
            Data = response.Result.ValidationResults
        };
    }
}
