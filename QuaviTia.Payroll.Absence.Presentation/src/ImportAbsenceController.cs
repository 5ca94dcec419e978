/*
 * Drives the import of employee absences from an external service into payroll through an import
 * cache. Absences are fetched from the service and stored in the cache. They can then be listed or
 * counted from the cache, imported into payroll, deleted from the cache, or have their status
 * written back to the service. Each method starts its own unit of work and sends MediatR requests
 * through its mediator. Count and Get block on the send with Result, while the other methods await
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Application.Types;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Absence.Presentation.Dto;
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Common;
using IResult = QuaviTia.Payroll.Common.IResult;

namespace QuaviTia.Payroll.Absence.Presentation
{
    public class ImportAbsenceController : IImportAbsenceController, IBaseController
    {
        private readonly ISessionSettings _sessionSettings;
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;
        
        public ImportAbsenceController(ISessionSettings sessionSettings, IMapper mapper, IUnitOfWorkProvider unitOfWorkProvider)
        {
            _sessionSettings = sessionSettings;
            _mapper = mapper;
            _unitOfWorkProvider = unitOfWorkProvider;
        }
        
        public QuaviTia.Payroll.Common.IResult<int> Count()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new CountEmployeeAbsencesRequest();
                // Result blocks the calling thread until the handler finishes; the count travels
                // in the response's EmployeeAbsences property as an int.
                var response = unitOfWork.Mediator.Send(request).Result;

                return new Result<int>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = response.EmployeeAbsences
                };
            }
        }
        
        public async Task<QuaviTia.Payroll.Common.IResult<IList<CacheEmployeeAbsenceDto>>> DeleteAbsencesFromCacheAsync(IList<CacheEmployeeAbsenceDto> absences)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new DeleteAbsencesFromCacheAsyncRequest
                {
                    EmployeeAbsencesToDelete = _mapper.Map<IList<CacheEmployeeAbsence>>(absences)
                };
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                return new Result<IList<CacheEmployeeAbsenceDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<CacheEmployeeAbsenceDto>>(response.DeletedEmployeeAbsences)
                };
            }
        }

        public QuaviTia.Payroll.Common.IResult<IList<CombinedEmployeeAbsenceDto>> Get()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetEmployeeAbsencesFromCacheRequest
                {
                    AccountInfo = _mapper.Map<IAccountInfo>(_sessionSettings.AccountInfo)
                };
                var taskEmployeeAbsence = unitOfWork.Mediator.Send(request);

                var result = new Result<IList<CombinedEmployeeAbsenceDto>>
                {
                    Succeeded = taskEmployeeAbsence.Result.Succeeded,
                    Messages = taskEmployeeAbsence.Result.Messages,
                    Data = _mapper.Map<IList<CombinedEmployeeAbsenceDto>>(taskEmployeeAbsence.Result.CombinedEmployeeAbsences)
                };

                return result;
            }
        }

        /// <summary>
        /// Works in two steps: it fetches absences from the service, then adds them to the import
        /// cache; the optional date bounds are passed on as given, null included.
        /// </summary>
        public async Task<IResult> GetAndCacheEmployeeAbsencesFromServiceAsync(string authenticationToken, IList<EmployeeAbsenceStatus> employeeAbsenceStatuses, System.DateTime? createdStartDate = null, System.DateTime? createdEndDate = null)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var response = new Result();

                var request = new GetEmployeeAbsencesFromServiceRequest(authenticationToken,
                    employeeAbsenceStatuses,
                    createdStartDate,
                    createdEndDate);

                var taskResponse = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                // A null response gives Succeeded false and an empty message list instead of null
                // values.
                response.Succeeded = taskResponse?.Succeeded ?? false;
                response.Messages = taskResponse?.Messages ?? new List<string>();

                //Save them to the cache
                if (taskResponse.Succeeded && taskResponse.EmployeeAbsences != null && taskResponse.EmployeeAbsences.Any())
                {
                    var addEmployeeAbsencesToImportCache = new AddEmployeeAbsencesToImportCacheRequest
                    {
                        EmployeeAbsences = taskResponse.EmployeeAbsences
                    };

                    var addToImportCacheResponse =
                        await unitOfWork.Mediator.Send(addEmployeeAbsencesToImportCache, CancellationToken.None);

                    // The cache step's result replaces the fetch result completely, so if the
                    // fetch succeeded with one message and caching then failed, the caller sees
                    // Succeeded false and only the cache step's messages.
                    response.Succeeded = addToImportCacheResponse?.Succeeded ?? false;
                    response.Messages = addToImportCacheResponse?.Messages ?? new List<string>();
                }

                return response;
            }
        }

        public async Task<QuaviTia.Payroll.Common.IResult<IList<CacheEmployeeAbsenceDto>>> ImportAbsencesToPayrollAsync(IList<CacheEmployeeAbsenceDto> cacheAbsencesToImport)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new ImportAbsencesToPayrollAsyncRequest()
                {
                    EmployeeAbsencesToImport = _mapper.Map<IList<CacheEmployeeAbsence>>(cacheAbsencesToImport)
                };

                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);
                return new Result<IList<CacheEmployeeAbsenceDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<CacheEmployeeAbsenceDto>>(response.ImportedEmployeeAbsences)
                };
            }
        }

        public async Task<QuaviTia.Payroll.Common.IResult<IList<CacheEmployeeAbsenceDto>>> UpdateAbsenceStatusInServiceAsync(string authenticationToken, IList<CacheEmployeeAbsenceDto> cacheAbsences, Absence.Application.Types.EmployeeAbsenceStatus status)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                // The application-layer status is mapped to the domain enum, and the DTOs to
                // CacheEmployeeAbsence, before both are passed with the token to the request
                // constructor in that order.
                var request = new UpdateAbsenceStatusInServiceAsyncRequest(authenticationToken, _mapper.Map<Domain.Model.Enums.EmployeeAbsenceStatus>(status), _mapper.Map<IList<CacheEmployeeAbsence>>(cacheAbsences));
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                return new Result<IList<CacheEmployeeAbsenceDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<CacheEmployeeAbsenceDto>>(response.UpdatedEmployeeAbsences)
                };
            }
        }
    }
}
