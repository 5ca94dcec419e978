/*
 * Sends imported starters into payroll and to an external service, and reports starter status
 * updates to that service. Each method opens a unit of work, maps the DTOs to domain objects with
 * AutoMapper and builds a request whose constructor takes those objects. The two upload calls also
 * pass the caller's authentication token. Each method awaits the mediator inside the using block,
 * so the unit stays open until the handler completes, and returns only the response's success flag
 * and messages.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.Application;
using QuaviTia.Payroll.Shared.Presentation;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class ImportStarterController : IImportStarterController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public ImportStarterController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            this._unitOfWorkProvider = unitOfWorkProvider;
            this._mapper = mapper;
        }

        public async Task<IResult<bool>> ImportStarterToPayrollAsync(PersonDto personDto)
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                // A single PersonDto is mapped to one domain Person and passed to the request
                // constructor rather than set as a property.
                ImportStarterToPayrollRequest request = new ImportStarterToPayrollRequest(_mapper.Map<Domain.Core.Model.Person>(personDto));
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                IResult<bool> originalResult = new Result<bool>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };

                return originalResult;
            }
        }

        public async Task<IResult<IList<IUploadResult>>> UploadStartersToServiceAsync(string authenticationToken, IList<PersonDto> employees)
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                // The token is passed on untouched alongside the mapped employees. The result
                // built below carries only Succeeded and Messages, with no Data.
                UploadStartersToServiceRequest request = new UploadStartersToServiceRequest(authenticationToken, _mapper.Map<IList<Domain.Core.Model.Person>>(employees));
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                return new Result<IList<IUploadResult>>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };
            }
        }

        public async Task<IResult> UploadStatusToServiceAsync(string authenticationToken, IList<StarterLeaverStatusDto> statusUpdates)
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                // Status DTOs are mapped to the domain StarterLeaverStatus type. The method's
                // declared return type is a plain IResult, which the list-typed Result built below
                // satisfies.
                UploadStarterStatusToServiceRequest request = new UploadStarterStatusToServiceRequest(authenticationToken, _mapper.Map<IList<Domain.Core.Model.StarterLeaverStatus>>(statusUpdates));
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                return new Result<IList<IUploadResult>>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };
            }
        }
    }
}
