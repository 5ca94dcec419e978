/*
 * Reads and records employee watermarks through the application mediator. Each method opens its
 * own unit of work and, where it has input, maps the DTOs to domain Person objects with
 * AutoMapper. It then sends one request, maps any returned watermarks back to DTOs and copies the
 * response's success flag and messages into a result. The two Get overloads block on the mediator
 * task, while AddAsync awaits it.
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
    public class EmployeeWaterMarkController : IEmployeeWaterMarkController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public EmployeeWaterMarkController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            this._unitOfWorkProvider = unitOfWorkProvider;
            this._mapper = mapper;
        }

        public IResult<EmployeeWatermarkDto> Get(PersonDto person)
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                // The incoming DTO is converted to the domain Person before sending, so the mapper
                // must have a PersonDto-to-Person map configured.
                GetPersonRequest request = new GetPersonRequest() { Person = this._mapper.Map<Domain.Core.Model.Person>(person) };

                var response = unitOfWork.Mediator.Send(request, CancellationToken.None).Result;

                // The watermark is mapped whatever the outcome, so on failure Data holds whatever
                // the mapper produces from the response's watermark.
                var watermark = _mapper.Map<EmployeeWatermarkDto>(response.EmployeeWatermark);

                return new Result<EmployeeWatermarkDto>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = watermark
                };
            }
        }

        public IResult<IList<EmployeeWatermarkDto>> Get()
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                GetEmployeeWatermarkRequest request = new GetEmployeeWatermarkRequest();

                var response = unitOfWork.Mediator.Send(request, CancellationToken.None).Result;

                var watermark = _mapper.Map<IList<EmployeeWatermarkDto>>(response.EmployeeWatermarks);

                return new Result<IList<EmployeeWatermarkDto>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = watermark
                };
            }
        }

        public async Task<IResult<bool>> AddAsync(IList<PersonDto> payrollEmployees)
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                AddEmployeeWatermarkRequest request = new AddEmployeeWatermarkRequest
                {
                    PayrollEmployees =  _mapper.Map<IList<Domain.Core.Model.Person>>(payrollEmployees)
                };

                // Awaited within the using block so the unit of work outlives the handler.
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                // Data mirrors Succeeded, so callers can read either one to learn whether the add
                // succeeded.
                return new Result<bool>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = response.Succeeded
                };
            }
        }
    }
}
