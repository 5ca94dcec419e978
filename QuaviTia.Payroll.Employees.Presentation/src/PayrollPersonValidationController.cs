/*
 * Returns the employees whose NI categories the handler reports as invalid for a given process
 * date. It starts a unit of work, sends the request through its Mediator, blocks on the task's
 * Result, and maps the returned domain people to PersonDto objects. These are put in a Result
 * along with the handler's Succeeded flag and messages.
 */
namespace QuaviTia.Payroll.Employees.Presentation;

using System;
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Employees.Application;
using QuaviTia.Payroll.Shared.Presentation;
using MediatR;
using Common;

public class PayrollPersonValidationController : IPayrollPersonValidationController, IBaseController
{
    private readonly IMapper _mapper;
    private readonly IUnitOfWorkProvider _unitOfWorkProvider;

    public PayrollPersonValidationController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
    {
        _unitOfWorkProvider = unitOfWorkProvider;
        _mapper = mapper;
    }

    public IResult<IList<PersonDto>> GetEmployeesWithInvalidNiCategories(DateTime processDate)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var request = new GetEmployeesWithInvalidNiCategoriesRequest
        {
            ProcessDate = processDate
        };

        // The unit of work stays open until the method returns, which is after Result has been
        // read in the return expression.
        var response = unitOfWork.Mediator.Send(request);

        return new Result<IList<PersonDto>>
        {
            Succeeded = response.Result.Succeeded,
            Messages = response.Result.Messages,
            Data = _mapper.Map<IList<PersonDto>>(response.Result.People)
        };
    }
}
