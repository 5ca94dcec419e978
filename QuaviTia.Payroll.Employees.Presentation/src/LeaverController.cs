/*
 * Adapts leaver operations to MediatR requests. Each method opens a unit of work from the provider
 * and maps DTOs to domain objects with AutoMapper. It then sends one or more requests through that
 * unit of work's mediator and copies the handler's success flag and messages into a Result. The
 * non-async methods wait for the handler by reading Result on the task that Send returns.
 * MakeLeaver chains three requests, and each later step runs only while all earlier ones have
 * succeeded.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.Presentation;
using QuaviTia.Payroll.Employees.Application;
using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Linq;
using AutoMapper;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System.Threading.Tasks;
namespace QuaviTia.Payroll.Employees.Presentation
{

    public class LeaverController : ILeaverController, IBaseController
    {
        /// <summary>
        /// Supplies the account info that Get maps to IAccountInfo for the leavers query.
        /// </summary>
        readonly ISessionSettings _sessionSettings;
        readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public LeaverController(
              ISessionSettings sessionSettings
            , IUnitOfWorkProvider unitOfWorkProvider
            , IMapper mapper)
        {
            _sessionSettings = sessionSettings;
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }
        public IResult<int> Count()
        {
            // The unit of work is disposed when the using block ends, so the request's task is
            // waited on via Result before the method returns.
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new CountLeaversRequest();
                var result = unitOfWork.Mediator.Send(request);

                // The handler's Leavers count becomes Data, while Succeeded and Messages are
                // copied unchanged.
                var response = new Result<int>() { Succeeded = result.Result.Succeeded, Messages = result.Result.Messages, Data = result.Result.Leavers };
                return response;
            }
        }

        public async Task<IResult> MakeLeaver(string authenticationToken, PersonDto dto)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new MakeLeaverRequest(_mapper.Map<Person>(dto));
                var response = unitOfWork.Mediator.Send(request);
                var result = new Result<bool>() { Succeeded = response.Result.Succeeded, Messages = response.Result.Messages };

                //Persist to service (update cache)
                if (result.Succeeded)
                {
                    // Uploads the leaver returned by the make-leaver handler, not the incoming
                    // dto, after mapping it again to Person.
                    var request2 = new UploadLeaverToServiceRequest(authenticationToken, _mapper.Map<Person>(response.Result.Leaver));
                    var response2 = await unitOfWork.Mediator.Send(request2);
                    // The &= makes failure sticky: if this upload fails, Succeeded turns false and
                    // the status upload below is skipped.
                    result.Succeeded &= response2.Succeeded;
                    // Union merges both message sets and drops duplicates, so {A} joined with {A,
                    // B} gives {A, B}.
                    result.Messages = result.Messages.Union(response2.Messages);
                }

                //Persist to service (update cache)
                if (result.Succeeded)
                {
                    // Wraps the single status from the make-leaver response in a one-item list, so
                    // it can use the same request type as UploadStatusToServiceAsync.
                    var request3 = new UploadLeaverStatusToServiceRequest(authenticationToken, new List<StarterLeaverStatus>() { response.Result.Status });
                    var response3 = await unitOfWork.Mediator.Send(request3);
                    result.Succeeded &= response3.Succeeded;
                    result.Messages = result.Messages.Union(response3.Messages);
                }


                // Data of this Result<bool> is never set, so callers should read only Succeeded
                // and Messages.
                return result;
            }
        }

        public async Task<IResult> UploadStatusToServiceAsync(string authenticationToken, IList<StarterLeaverStatusDto> statusDtos)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // Maps the whole status DTO list in one call and sends it as a single request.
                var request = new UploadLeaverStatusToServiceRequest(authenticationToken, _mapper.Map<IList<StarterLeaverStatus>>(statusDtos));
                var response = await unitOfWork.Mediator.Send(request);
                var result = new Result() { Succeeded = response.Succeeded, Messages = response.Messages };
                return result;
            }
        }

        public IResult Add(IEnumerable<PersonDto> personDtos)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // Sends all mapped persons in one request, and only the success flag and messages
                // come back.
                var request = new AddLeaversRequest(_mapper.Map<List<Person>>(personDtos));
                var response = unitOfWork.Mediator.Send(request);
                var result = new Result() { Succeeded = response.Result.Succeeded, Messages = response.Result.Messages };
                return result;
            }
        }

        public IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // overrideDate is passed through as given and stays null when the caller omits it.
                var request = new GetLeaversRequest(overrideDate, _mapper.Map<IAccountInfo>(_sessionSettings.AccountInfo));
                var response = unitOfWork.Mediator.Send(request);
                // The handler's combined employees are mapped to DTOs, and Data is filled even
                // when Succeeded is false.
                var result = new Result<IList<CombinedEmployeeDto>>() { Succeeded = response.Result.Succeeded, Messages = response.Result.Messages, Data = _mapper.Map<IList<CombinedEmployeeDto>>(response.Result.CombinedEmployees) };
                return result;
            }
        }

        public IResult<string> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee, PersonDto payrollEmployee = null)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // payrollEmployee defaults to null and is mapped as it is, leaving the handler to
                // interpret a missing payroll record.
                var request = new ValidateCacheEmployeeWithPayrollRequest(_mapper.Map<Person>(cacheEmployee), _mapper.Map<Person>(payrollEmployee));
                var response = unitOfWork.Mediator.Send(request);
                // Messages are projected from the validation errors' ErrorMessage values, and Data
                // stays unset.
                var result = new Result<string>() { Messages = response.Result.Data.Errors.Select(x => x.ErrorMessage), Succeeded = response.Result.Succeeded };
                return result;
            }
        }

        public IResult<ICollection<IValidationResultHolder>> ValidateLeaver(PersonDto personDto)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new ValidateLeaverRequest(_mapper.Map<Person>(personDto));
                var response = unitOfWork.Mediator.Send(request);
                // Validation holders are returned as Data, and no Messages are copied.
                var result = new Result<ICollection<IValidationResultHolder>>() { Data = response.Result.Data, Succeeded = response.Result.Succeeded };
                return result;
            }
        }
        public async Task<IResult> GetAndCacheLeaversFromServiceAsync(string authenticationToken)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetAndCacheLeaversFromServiceRequest(authenticationToken);
                var response = await unitOfWork.Mediator.Send(request);
                //Map...
                var mapper = new MapPersonDtoFromEssLeaverDto();
                // On a failed fetch this returns early with the service's messages, and nothing is
                // added.
                if (response.Succeeded == false)
                {
                    return new Result { Succeeded = false, Messages = response.Messages };
                }
                // The ?. leaves personDtos null when the service returns no Leavers list. The
                // Select is lazy, so CreatePerson runs only when the mapper enumerates it.
                var personDtos = response.Leavers?.Select(leaver => mapper.CreatePerson(leaver));
                var request2 = new AddLeaversRequest(_mapper.Map<List<Person>>(personDtos));
                var response2 = await unitOfWork.Mediator.Send(request2);
                // Reflects only the add step, because reaching it means the fetch had already
                // succeeded.
                var result = new Result { Succeeded = response2.Succeeded, Messages = response2.Messages };
                return result;
            }
        }
    }
}
