/*
 * Imports one new starter. The cached person DTO is mapped to a domain update record and sent with
 * the caller's authentication token as an import request, through the mediator of a unit of work
 * started for this call. The handler's outcome comes back as a success flag with messages.
 */
namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    using AutoMapper;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Employees.HR.Application;
    using System.Threading.Tasks;

    public class ImportStarterController : IImportStarterController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public ImportStarterController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        public async Task<IResult> ImportStarterAsync(string authenticationToken,
            Shared.Presentation.PersonDto cacheEmployeeDto)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();
            var employeeToCreate = _mapper.Map<Domain.EmployeeUpdate>(cacheEmployeeDto);
            // The token is handed to the request unchanged; it is not checked here.
            var query = new ImportStarterRequest(authenticationToken, employeeToCreate);
            var result = await unitOfWork.Mediator.Send(query);
            return new Result()
            {
                Succeeded = result.Succeeded,
                Messages = result.Messages
            };
        }
    }
}
