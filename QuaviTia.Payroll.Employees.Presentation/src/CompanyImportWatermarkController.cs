/*
 * Reads and adds company import watermarks through the application mediator. Each call opens its
 * own unit of work, sends a request with no parameters and turns the response into a result object
 * before the unit is disposed. Get blocks on the mediator task and maps the domain list to DTOs
 * with AutoMapper. AddAsync awaits the task and returns only the success flag and messages.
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
    public class CompanyImportWaterMarkController : ICompanyImportWaterMarkController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public CompanyImportWaterMarkController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            this._unitOfWorkProvider = unitOfWorkProvider;
            this._mapper = mapper;
        }

        public IResult<IList<CompanyWatermarkDto>> Get()
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                GetCompanyImportWatermarkRequest request = new GetCompanyImportWatermarkRequest();
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None).Result;

                Result<IList<CompanyWatermarkDto>> result = new Result<IList<CompanyWatermarkDto>>();

                // Only one of Data and Messages is filled. On success the domain list is mapped to
                // DTOs and Messages stays unset. On failure the messages are passed on and Data
                // keeps its default.
                if (response.Succeeded)
                {
                    result.Succeeded = true;
                    result.Data = _mapper.Map<IList<CompanyWatermarkDto>>(response.Data);
                }
                else
                {
                    result.Succeeded = false;
                    result.Messages = response.Messages;
                }

                return result;
            }
        }

        public async Task<IResult<bool>> AddAsync()
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                AddCompanyImportWatermarkRequest request = new AddCompanyImportWatermarkRequest();
                // Awaiting inside the using block keeps the unit of work undisposed until the
                // handler has completed.
                var response = await unitOfWork.Mediator.Send(request, CancellationToken.None);

                IResult<bool> originalResult = new Result<bool>()
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };

                return originalResult;
            }
        }
    }
}
