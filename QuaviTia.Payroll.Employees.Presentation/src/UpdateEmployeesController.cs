/*
 * Exposes employee-update operations to the presentation layer by turning each call into a request
 * object, sending it through the mediator of a newly started unit of work, and copying the
 * handler's outcome into a Result. DTOs are mapped to domain types with AutoMapper on the way in,
 * and domain lists are mapped back to DTOs where a list is returned. The import and reject methods
 * send one mediator request per employee and gather the changed people and their starter/leaver
 * statuses. They then push these to the service in two batched requests that share the caller's
 * authentication token. The fetch-and-cache method passes fetched updates on to an import-cache
 * request only when some arrived.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using FluentValidation.Results;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
using QuaviTia.Payroll.Employees.Application;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class UpdateEmployeesController : IUpdateEmployeesController, IBaseController
    {
        /// <summary>
        /// Read only by Get, which forwards its AccountInfo with the request.
        /// </summary>
        private readonly ISessionSettings _sessionSettings;
        private readonly IMapper _mapper;
        /// <summary>
        /// Every public method starts its own unit of work from this provider and disposes it when
        /// the method returns, so calls share no unit of work.
        /// </summary>
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public UpdateEmployeesController(ISessionSettings sessionSettings, IMapper mapper, IUnitOfWorkProvider unitOfWorkProvider)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _unitOfWorkProvider = unitOfWorkProvider;
        }

        public IResult<int> Count()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new CountUpdatedEmployeesRequest();
                // Send is not awaited here; the handler's outcome is read through response.Result,
                // as in the other synchronous methods.
                var response = unitOfWork.Mediator.Send(request);

                return new Result<int>
                {
                    Succeeded = response.Result.Succeeded,
                    Messages = response.Result.Messages,
                    Data = response.Result.UpdatedEmployees,
                };
            }
        }

        public async Task<IResult<IList<IUploadResult>>> UpdateEmployeesInServiceAsync(string authenticationToken, IList<PersonDto> employees)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // Employees are mapped to domain Person objects before the request is built; only
                // Succeeded and Messages of the service response are copied back.
                var request = new UpdateEmployeesInServiceRequest(authenticationToken, this._mapper.Map<IList<Person>>(employees));
                var response = await unitOfWork.Mediator.Send(request);

                return new Result<IList<IUploadResult>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                };
            }
        }

        public async Task<IResult> UploadStatusToServiceAsync(string authenticationToken, IList<StarterLeaverStatusDto> statusDtos)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new UpdateEmployeesStatusInServiceRequest(authenticationToken, this._mapper.Map<IList<StarterLeaverStatus>>(statusDtos));
                var response = await unitOfWork.Mediator.Send(request);

                return new Result
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                };
            }
        }

        public IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // A null overrideDate is passed to the handler unchanged, together with the
                // session's account information.
                var request = new GetUpdatedEmployeesRequest(overrideDate, _sessionSettings.AccountInfo);
                var response = unitOfWork.Mediator.Send(request);

                // The handler's combined employees are mapped back to DTOs before being returned.
                return new Result<IList<CombinedEmployeeDto>>
                {
                    Succeeded = response.Result.Succeeded,
                    Messages = response.Result.Messages,
                    Data = _mapper.Map<IList<CombinedEmployeeDto>>(response.Result.CombinedEmployees),
                };
            }
        }

        public IResult<ValidationResult> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee, PersonDto payrollEmployee = null)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result<ValidationResult>();

                var request = new ValidateUpdatedCacheEmployeeWithPayrollRequest(this._mapper.Map<Person>(cacheEmployee), this._mapper.Map<Person>(payrollEmployee));
                var response = unitOfWork.Mediator.Send(request);
                result.Data = response.Result.Data;

                // Succeeded is set to true whatever the handler returned; the validation outcome
                // is carried only in Data.
                result.Succeeded = true;

                return result;
            }
        }

        public IResult<ICollection<IValidationResultHolder>> ValidateEmployeeUpdate(PersonDto personDto)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new ValidateUpdatedEmployeeRequest(this._mapper.Map<Person>(personDto));
                var response = unitOfWork.Mediator.Send(request);

                // Only Data is filled; Succeeded and Messages keep whatever defaults Result gives
                // them.
                return new Result<ICollection<IValidationResultHolder>>
                {
                    Data = response.Result.Data,
                };
            }
        }

        public async Task<IResult> GetAndCacheUpdatedEmployeesFromServiceAsync(string authenticationToken)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result();

                var fetchRequest = new GetUpdateEmployeesFromServiceRequest(authenticationToken);
                var fetchResponse = await unitOfWork.Mediator.Send(fetchRequest);

                // The null-conditional reads turn a missing response into a failure with an empty
                // message list.
                result.Succeeded = fetchResponse?.Succeeded ?? false;
                result.Messages = fetchResponse?.Messages ?? new List<string>();

                // The cache step runs only after a successful fetch with at least one update; an
                // empty or null update list leaves the fetch outcome as the result.
                if (fetchResponse.Succeeded && fetchResponse.EmployeeUpdates != null && fetchResponse.EmployeeUpdates.Any())
                {
                    // Add them to a cache of updates...
                    var cacheRequest = new AddEmployeeUpdatesToImportCacheRequest(fetchResponse.EmployeeUpdates);
                    var cacheResponse = await unitOfWork.Mediator.Send(cacheRequest);

                    // The cache response replaces the fetch outcome rather than merging with it: a
                    // successful fetch with message A followed by a failed cache with message B
                    // returns false with only B.
                    result.Succeeded = cacheResponse?.Succeeded ?? false;
                    result.Messages = cacheResponse?.Messages ?? new List<string>();
                }

                return result;
            }
        }

        public async Task<IResult<IList<int>>> ImportEmployeeUpdatesToPayrollAsync(string authenticationToken, IList<PersonDto> updates)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // Starts as a success with an empty reference list, so the &= steps below can only
                // lower Succeeded.
                var result = new Result<IList<int>>()
                {
                    Succeeded = true,
                    Data = new List<int>(),
                };

                var employees = new List<Person>();
                var statusUpdates = new List<StarterLeaverStatus>();

                // Updates are imported one at a time, and each is awaited before the next is sent.
                foreach (var update in updates)
                {
                    var request = new ImportEmployeeUpdateToPayrollRequest(this._mapper.Map<Person>(update));
                    var response = await unitOfWork.Mediator.Send(request);

                    // A response that reports success but carries no updated person is also
                    // treated as a failure.
                    if (!response.Succeeded || response.UpdatedPerson == null)
                    {
                        result.Succeeded &= false;
                        // Union keeps the accumulated messages but drops duplicates, so a message
                        // repeated by several updates appears once.
                        result.Messages = result.Messages.Union(response.Messages);
                    }
                    else
                    {
                        employees.Add(response.UpdatedPerson);

                        foreach (var item in response.StatusList)
                        {
                            statusUpdates.Add(item);
                        }

                        // Data collects the reference of the person returned by the import; for
                        // example, three updates where the second fails give Data with the first
                        // and third references and Succeeded false.
                        result.Data.Add(response.UpdatedPerson.Reference);
                        result.Succeeded &= response.Succeeded;
                        result.Messages = result.Messages.Union(response.Messages);
                    }
                }

                // Imported people and their statuses go to the service in two batched requests
                // after the loop; their responses are not read, so the returned result reflects
                // only the per-update imports.
                if (employees.Count > 0)
                {
                    var updateEmployeesRequest = new UpdateEmployeesInServiceRequest(authenticationToken, employees);
                    await unitOfWork.Mediator.Send(updateEmployeesRequest);
                }

                if (statusUpdates.Count > 0)
                {
                    var updateStatusRequest = new UpdateEmployeesStatusInServiceRequest(authenticationToken, statusUpdates);
                    await unitOfWork.Mediator.Send(updateStatusRequest);
                }

                return result;
            }
        }

        public async Task<IResult<IList<int>>> RejectEmployeeUpdatesToPayrollAsync(string authenticationToken, IList<PersonDto> updatesToReject)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result<IList<int>>()
                {
                    Succeeded = true,
                    Data = new List<int>(),
                };

                var employees = new List<Person>();
                var statusUpdates = new List<StarterLeaverStatus>();

                // Mirrors the import loop, but success depends on response.Succeeded alone, and
                // the recorded reference comes from the incoming DTO rather than from the
                // handler's person.
                foreach (var personDto in updatesToReject)
                {
                    var request = new RejectEmployeeUpdateToPayrollRequest(this._mapper.Map<Person>(personDto));
                    var response = await unitOfWork.Mediator.Send(request);

                    if (response.Succeeded)
                    {
                        employees.Add(response.UpdatedPerson);

                        foreach (var item in response.StatusList)
                        {
                            statusUpdates.Add(item);
                        }

                        result.Data.Add(personDto.Reference);
                    }

                    // Succeeded and Messages are accumulated for every response, whether or not it
                    // succeeded.
                    result.Succeeded &= response.Succeeded;
                    result.Messages = result.Messages.Union(response.Messages);
                }

                // As in the import, the batched service updates run only when at least one
                // rejection succeeded, and their responses are not read.
                if (employees.Count > 0)
                {
                    var updateEmployeesRequest = new UpdateEmployeesInServiceRequest(authenticationToken, employees);
                    await unitOfWork.Mediator.Send(updateEmployeesRequest);
                }

                if (statusUpdates.Count > 0)
                {
                    var updateStatusRequest = new UpdateEmployeesStatusInServiceRequest(authenticationToken, statusUpdates);
                    await unitOfWork.Mediator.Send(updateStatusRequest);
                }

                return result;
            }
        }
    }
}
