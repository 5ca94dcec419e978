/*
 * Fronts the import cache of people: it lists all cached people, the starters or leavers among
 * them and their counts, and it adds and deletes people. Every method opens its own unit of work
 * from the provider, sends one request through that unit's mediator and disposes the unit once the
 * result is built, so a unit never outlives a single call. Person DTOs are mapped to domain Person
 * lists before sending, and domain lists are mapped back to DTOs on the way out. DeleteAsync
 * awaits the mediator task; every other method blocks on it.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.Application;
using QuaviTia.Payroll.Shared.Presentation;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class ImportCachePersonController : IImportCachePersonController
    {

        /// <summary>
        /// AutoMapper instance used to convert between PersonDto and the domain Person in both
        /// directions.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;


        public ImportCachePersonController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            this._unitOfWorkProvider = unitOfWorkProvider;
            this._mapper = mapper;
        }

        public IResult<IList<PersonDto>> Get()
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                GetAllImportCachePersonRequest request = new GetAllImportCachePersonRequest();
                // Blocking on .Result inside the using keeps the unit of work open while the
                // handler runs, and the mapping below also happens before disposal.
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None).Result;
                
                return new Result<IList<PersonDto>>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<PersonDto>>(response.Data)
                };
            }
        }

        public IResult<bool> Add(List<PersonDto> peopleToAdd)
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                AddImportCachePersonRequest request = new AddImportCachePersonRequest
                {
                    PeopleToAdd = _mapper.Map<IList<Domain.Core.Model.Person>>(peopleToAdd.ToList())
                };

                // Here response is the pending task itself. The first read of response.Result
                // below blocks until the handler completes, and the second read returns the same
                // completed value.
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None);

                // Only Succeeded and Messages are copied; Data is not assigned here.
                return new Result<bool>()
                {
                    Succeeded = response.Result.Succeeded,
                    Messages = response.Result.Messages,
                };
            }
        }
       
        public IResult<IList<PersonDto>> GetStarters()
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                GetImportCacheStartersRequest request = new GetImportCacheStartersRequest();
                // Starters and leavers are fetched by separate requests, so the handler, not this
                // method, decides which cached people count as starters.
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None).Result;

                return new Result<IList<PersonDto>>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<PersonDto>>(response.Data)
                };
            }
        }

        public IResult<IList<PersonDto>> GetLeavers()
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                GetImportCacheLeaversRequest request = new GetImportCacheLeaversRequest();
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None).Result;

                return new Result<IList<PersonDto>>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = _mapper.Map<IList<PersonDto>>(response.Data)
                };
            }
        }

        public IResult<int> GetStartersCount()
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                GetImportCacheStartersCountRequest request = new GetImportCacheStartersCountRequest();
                // The count is passed through exactly as the handler returns it, with no mapping.
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None).Result;

                return new Result<int>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = response.Data
                };
            }
        }

        public IResult<int> GetLeaversCount()
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                GetImportCacheLeaversCountRequest request = new GetImportCacheLeaversCountRequest();
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None).Result;

                return new Result<int>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = response.Data
                };
            }
        }

        public async Task<IResult<bool>> DeleteAsync(IList<PersonDto> employees)
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {

                DeleteImportCachePersonAsyncRequest request = new DeleteImportCachePersonAsyncRequest
                {
                    PeopleToDelete = _mapper.Map<IList<Domain.Core.Model.Person>>(employees.ToList())
                };

                // As in Add, employees is copied with ToList and mapped to domain Person objects.
                // Awaiting keeps the unit of work open until the delete handler completes.
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                return new Result<bool>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                };
            }
        }
    }
}
