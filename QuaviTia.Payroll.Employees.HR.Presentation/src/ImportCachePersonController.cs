/*
 * Removes a batch of people from the import cache by mapping the person DTOs to domain update
 * records and sending one delete request through the mediator of a unit of work that lives only
 * for this call. The handler's success flag and messages are copied into the returned result.
 */
namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    using AutoMapper;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Employees.HR.Application;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class ImportCachePersonController : IImportCachePersonController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public ImportCachePersonController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        public async Task<IResult<bool>> DeleteAsync(IList<Shared.Presentation.PersonDto> employees)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            var query = new DeleteImportCachePersonAsyncRequest()
            {
                PeopleToDelete = _mapper.Map<IList<Domain.EmployeeUpdate>>(employees.ToList())
            };
            var result = await unitOfWork.Mediator.Send(query);
            // Data is never set, so it stays false even on success; callers should read Succeeded.
            return new Result<bool>()
            {
                Succeeded = result.Succeeded,
                Messages = result.Messages
            };
        }
    }
}
