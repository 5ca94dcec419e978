/*
 * Handles employee updates between the presentation layer and the application layer: reading
 * pending updates, validating them, and importing or rejecting them into payroll. Each public
 * method starts its own unit of work, uses AutoMapper to turn person DTOs into domain Person
 * objects, sends a MediatR request through that unit of work's mediator, and wraps the response in
 * a Result. Get and the two validate methods block on the mediator task. The import and reject
 * methods await one request per update, in list order, and collect references and messages as they
 * go. Reject then sends a second request that removes the rejected employees from the import
 * cache.
 */
using AutoMapper;
using FluentValidation.Results;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Application;
using QuaviTia.Payroll.Shared.Application;
using QuaviTia.Payroll.Shared.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class UpdateEmployeesController : IUpdateEmployeesController
    {
        private readonly ISessionSettings _sessionSettings;
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public UpdateEmployeesController(ISessionSettings sessionSettings, IMapper mapper, IUnitOfWorkProvider unitOfWorkProvider)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _unitOfWorkProvider = unitOfWorkProvider;
        }

        /// <summary>
        /// The session's account info and the optional override date go into one request; the
        /// result's success flag and messages are copied, and the combined employees are mapped to
        /// DTOs.
        /// </summary>
        public IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null)
        {
            using (var uow = _unitOfWorkProvider.Start())
            {
                var request = new GetUpdatedEmployeesRequest(overrideDate, _sessionSettings.AccountInfo);

                var result = uow.Mediator.Send(request).Result;

                return new Result<IList<CombinedEmployeeDto>>()
                {
                    Succeeded = result.Succeeded,
                    Messages = result.Messages,
                    Data = _mapper.Map<IList<CombinedEmployeeDto>>(result.CombinedEmployees)
                };
            }
        }

        /// <summary>
        /// The payroll employee may be left null and is mapped as given. The returned result is
        /// marked as succeeded whatever the response says, and only the response data is copied
        /// into it.
        /// </summary>
        public IResult<ValidationResult> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee, PersonDto payrollEmployee = null)
        {
            using (var uow = _unitOfWorkProvider.Start())
            {
                Result<ValidationResult> result = new Result<ValidationResult>();


                var request = new ValidateUpdatedCacheEmployeeWithPayrollRequest(
                                    _mapper.Map<Person>(cacheEmployee),
                                    _mapper.Map<Person>(payrollEmployee));

                var response = uow.Mediator.Send(request).Result;

                result.Data = response.Data;
                result.Succeeded = true;

                return result;

            }
        }

        public IResult<ICollection<IValidationResultHolder>> ValidateEmployeeUpdate(PersonDto personDto)
        {
            using (var uow = _unitOfWorkProvider.Start())
            {
                // Only the response data goes into the returned result.
                var request = new ValidateUpdatedEmployeeRequest(_mapper.Map<Person>(personDto));

                var response = uow.Mediator.Send(request).Result;

                return new Result<ICollection<IValidationResultHolder>>()
                {
                    Data = response.Data
                };
            }
        }

        /// <summary>
        /// A failed update does not stop the loop. For example, with three updates where the second
        /// fails, Data holds the first and third references, Succeeded is false, and messages from
        /// all three responses are merged.
        /// </summary>
        public async Task<IResult<IList<int>>> ImportEmployeeUpdatesToPayrollAsync(string authenticationToken, IList<PersonDto> updates)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result<IList<int>>()
                {
                    Succeeded = true,
                    Data = new List<int>() // Build this up as imports are attempted.
                };

                var employees = new List<Person>();
                foreach (var employeeUpdate in updates)
                {
                    var request = new ImportEmployeeUpdateToPayrollRequest(
                        _mapper.Map<Person>(employeeUpdate),
                        authenticationToken);

                    var updateResponse = await unitOfWork.Mediator.Send(request);

                    // A response that reports success but carries no updated person is treated as
                    // a failure, because there is no reference to record.
                    if (!updateResponse.Succeeded || updateResponse.UpdatedPerson == null)
                    {
                        result.Succeeded &= false;
                        // Messages are merged with Union, so a message repeated across responses
                        // appears only once.
                        result.Messages = result.Messages.Union(updateResponse.Messages);
                        continue;
                    }

                    employees.Add(updateResponse.UpdatedPerson);
                    result.Data.Add(updateResponse.UpdatedPerson.Reference);
                    result.Succeeded &= true;
                    result.Messages = result.Messages.Union(updateResponse.Messages);
                }

                return result;
            }
        }

        /// <summary>
        /// Updates are rejected one at a time. Afterwards, the Ids of rejections that returned an
        /// updated person are removed from the import cache in one request.
        /// </summary>
        public async Task<IResult<IList<int>>> RejectEmployeeUpdatesToPayrollAsync(string authenticationToken, IList<PersonDto> updatesToReject)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result<IList<int>>()
                {
                    Succeeded = true,
                    Data = new List<int>() // Build this up as rejections are attempted.
                };

                var employees = new List<Person>();
                foreach (var employeeUpdate in updatesToReject)
                {
                    var request = new RejectEmployeeUpdateToPayrollRequest(
                        _mapper.Map<Person>(employeeUpdate),
                        authenticationToken);

                    var rejectResponse = await unitOfWork.Mediator.Send(request);

                    if (rejectResponse.Succeeded)
                    {
                        if (rejectResponse.UpdatedPerson != null)
                        {
                            employees.Add(rejectResponse.UpdatedPerson);
                        }
                        // When a rejection succeeds without returning a person, the reference from
                        // the submitted DTO is recorded instead.
                        int reference = rejectResponse.UpdatedPerson != null ? rejectResponse.UpdatedPerson.Reference : employeeUpdate.Reference;
                        result.Data.Add(reference);
                    }

                    // A single failed rejection makes the overall result fail, and later updates
                    // are still attempted.
                    result.Succeeded &= rejectResponse.Succeeded;
                    result.Messages = result.Messages.Union(rejectResponse.Messages);
                }

                // Only rejections that returned a person add Ids. If none did, no cache removal is
                // sent, even when some rejections succeeded.
                if (employees.Count == 0)
                {
                    // No records removed.  Return the result as is.
                    return result;
                }

                // We now need to remove the updates we had rejected from the cache.
                // First create request
                var removeRequest = new RemoveEmployeeUpdatesFromImportCacheRequest(employees.Select(e => e.Id).ToList());

                // Now process said request.
                var removeResponse = await unitOfWork.Mediator.Send(removeRequest);

                // A failed cache removal discards the collected references and returns a failure
                // carrying only the removal messages.
                if (!removeResponse.Succeeded)
                {
                    // Something is wrong if we could not remove the update that had just been rejected.  This would mean it could be imported again.
                    return Result.Fail<IList<int>>(removeResponse.Messages);
                }

                return result;
            }


        }
    }
}
