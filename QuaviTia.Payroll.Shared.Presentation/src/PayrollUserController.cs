/*
 * Looks up payroll users through the mediator of a newly started unit of work and maps the
 * returned users to IPayrollUser with AutoMapper. The result carries the response's messages and
 * success flag unchanged.
 */
using AutoMapper;
using System.Collections.Generic;
using System.Threading;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Application.PayrollUser;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public class PayrollUserController : IPayrollUserController, IBaseController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public PayrollUserController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        /// <inheritdoc />
        public IResult<IList<IPayrollUser>> Get(string username = null)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            // The default null username is passed through unchanged in the request.
            var request = new GetPayrollUserRequest { Username = username };

            // Send is not awaited; each read of response.Result below blocks until the handler
            // finishes, which keeps Get synchronous.
            var response = unitOfWork.Mediator.Send(request, CancellationToken.None);

            var result = new Result<IList<IPayrollUser>>
            {
                Messages = response.Result.Messages,
                Succeeded = response.Result.Succeeded, 
                Data = _mapper.Map<IList<IPayrollUser>>(response.Result.Users)
            };

            return result;
        }
    }
}
