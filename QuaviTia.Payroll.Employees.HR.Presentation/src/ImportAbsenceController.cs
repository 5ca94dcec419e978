/*
 * Drives absence import between an external service, an import cache and payroll. Absences are
 * fetched from the service and added to the cache. They are read back from the cache combined with
 * payroll person data and validation results. From there they are imported to payroll, deleted
 * from the cache or have their status updated in the service. Each method starts its own unit of
 * work, sends requests through its mediator and turns the response into a Result. DTO lists are
 * mapped to domain CacheEmployeeAbsence lists on the way in and back on the way out.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using QuaviTia.Payroll.Application;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Application;
using IResult = QuaviTia.Payroll.Common.IResult;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class ImportAbsenceController : IImportAbsenceController
    {
        /// <summary>
        /// Read only by Get, which takes the current account info from it.
        /// </summary>
        private readonly ISessionSettings _sessionSettings;
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;


        public ImportAbsenceController(
            ISessionSettings sessionSettings,
            IMapper mapper,
            IUnitOfWorkProvider unitOfWorkProvider)
        {
            _sessionSettings = sessionSettings;
            _mapper = mapper;
            _unitOfWorkProvider = unitOfWorkProvider;
        }

        public IResult<int> Count()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // Count is synchronous. Send returns a task, and each read of response.Result
                // blocks until it completes, all inside the using block so the unit of work is
                // still open. The count comes from EmployeeAbsences.
                var response = unitOfWork.Mediator.Send(new CountEmployeeAbsencesRequest());

                var result = new Result<int> {Succeeded = response.Result.Succeeded, 
                                    Messages = response.Result.Messages, 
                                    Data = response.Result.EmployeeAbsences };

                return result;
            }
        }

        /// <summary>
        /// Returns the response's DeletedEmployeeAbsences mapped back to DTOs rather than echoing
        /// the input list.
        /// </summary>
        public async Task<IResult<IList<CacheEmployeeAbsenceDto>>> DeleteAbsencesFromCacheAsync(IList<CacheEmployeeAbsenceDto> absences)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var response = await unitOfWork.Mediator.Send(new DeleteAbsencesFromCacheAsyncRequest
                {
                    EmployeeAbsencesToDelete = _mapper.Map<IList<Domain.CacheEmployeeAbsence>>(absences),
                });

                var result = new Result<IList<CacheEmployeeAbsenceDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<CacheEmployeeAbsenceDto>>(response.DeletedEmployeeAbsences)
                };

                return result;
            }
        }

        public IResult<IList<CombinedEmployeeAbsenceDto>> Get()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // The session's account info is mapped to IAccountInfo and sent with the cache
                // query. As in Count, the response is read synchronously through Result before the
                // unit of work is disposed.
                var response = unitOfWork.Mediator.Send(new GetEmployeeAbsencesFromCacheRequest
                {
                    AccountInfo = _mapper.Map<IAccountInfo>(_sessionSettings.AccountInfo)
                });

                var result = new Result<IList<CombinedEmployeeAbsenceDto>>
                {
                    Succeeded = response.Result.Succeeded,
                    Messages = response.Result.Messages,
                    Data = _mapper.Map<IList<CombinedEmployeeAbsenceDto>>(response.Result.CombinedEmployeeAbsences)
                };

                return result;
            }
        }

        /// <summary>
        /// Works in two steps: the service fetch runs first, and the cache add is sent only when
        /// the fetch succeeded and returned at least one absence. For example, a successful fetch
        /// with zero absences returns Succeeded true with the fetch's messages and caches nothing.
        /// Data is never set, so callers get only status and messages.
        /// </summary>
        public async Task<IResult> GetAndCacheEmployeeAbsencesFromServiceAsync(string authenticationToken,
            List<Domain.EmployeeAbsenceStatus> employeeAbsenceStatuses,
            System.DateTime createdStartDate, System.DateTime createdEndDate)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // A null status list becomes an empty one, so the request never carries null. The
                // two created dates go in unchanged as the range bounds.
                var response = await unitOfWork.Mediator.Send(new GetEmployeeAbsencesFromServiceRequest
                {
                    AuthenticationToken = authenticationToken,
                    Statuses = employeeAbsenceStatuses ?? new List<Domain.EmployeeAbsenceStatus>(),
                    CreatedFromUtc = createdStartDate,
                    CreatedToUtc = createdEndDate
                });

                var result = new Result<IList<CacheEmployeeAbsenceDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };

                if (response.Succeeded && response.ServiceAbsences != null && response.ServiceAbsences.Any())
                {
                    var addAbsencesResponse = await unitOfWork.Mediator.Send(new AddEmployeeAbsencesToImportCacheRequest
                    {
                        EmployeeAbsences = response.ServiceAbsences
                    });
                    // Once the add runs, its outcome replaces the fetch's and the fetch messages
                    // are dropped. A null add response counts as failure with an empty message
                    // list.
                    result.Succeeded = addAbsencesResponse?.Succeeded ?? false;
                    result.Messages = addAbsencesResponse?.Messages ?? new List<string>();
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the absences the response reports as imported, mapped back to DTOs, not the
        /// input list.
        /// </summary>
        public async Task<IResult<IList<CacheEmployeeAbsenceDto>>> ImportAbsencesToPayrollAsync(
            IList<CacheEmployeeAbsenceDto> cacheAbsencesToImport)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var response = await unitOfWork.Mediator.Send(new ImportAbsencesToPayrollAsyncRequest
                {
                    EmployeeAbsencesToImport = _mapper.Map<IList<Domain.CacheEmployeeAbsence>>(cacheAbsencesToImport)
                });

                var result = new Result<IList<CacheEmployeeAbsenceDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<CacheEmployeeAbsenceDto>>(response.ImportedEmployeeAbsences)
                };

                return result;
            }
        }


        public async Task<IResult<IList<CacheEmployeeAbsenceDto>>> UpdateAbsenceStatusInServiceAsync(string authenticationToken,
            IList<CacheEmployeeAbsenceDto> cacheAbsences, Domain.EmployeeAbsenceStatus status)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var cacheAbsencesMap = _mapper.Map<IList<Domain.CacheEmployeeAbsence>>(cacheAbsences);
                // The status is already the domain enum but still passes through the mapper. The
                // token and the mapped cache list go into the request unchanged.
                var response = await unitOfWork.Mediator.Send(new UpdateAbsenceStatusInServiceAsyncRequest(authenticationToken, _mapper.Map<Domain.EmployeeAbsenceStatus>(status),
                    cacheAbsencesMap));

                var result = new Result<IList<CacheEmployeeAbsenceDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<CacheEmployeeAbsenceDto>>(response.UpdatedEmployeeAbsences)
                };

                return result;
            }
        }
    }
}
