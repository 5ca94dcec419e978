/*
 * Serves pay-run employee queries by building a request from the caller's period and date plus the
 * session's account, sending it through the mediator of a fresh unit of work, and mapping the
 * reply into a result of PayRunEmployeeDto items. Both methods follow the same path and differ
 * only in the request type they send.
 */
using AutoMapper;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Processing.Application;
using System;
using System.Collections.Generic;
using System.Threading;

namespace QuaviTia.Payroll.Processing.Presentation
{
    public class PayRunEmployeeController : IPayRunEmployeeController
    {
        private readonly IMapper _mapper;

        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        private readonly ISessionSettings _sessionSettings;

        public PayRunEmployeeController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper, ISessionSettings sessionSettings)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
            _sessionSettings = sessionSettings;
        }

        /// <summary>
        /// Succeeded and Messages are copied from the handler's response as they are and only Data
        /// is converted, so a failed response still yields a result carrying its messages.
        /// </summary>
        public IResult<IList<PayRunEmployeeDto>> GetEmployeesAvailableToProcess(EmployeePaymentPeriod employeePaymentPeriod, DateTime processDate)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetEmployeesAvailableToProcessRequest
                {
                    EmployeePaymentPeriod = employeePaymentPeriod,
                    ProcessDate = processDate,
                    AccountInfo = _mapper.Map<IAccountInfo>(_sessionSettings.AccountInfo),
                };
                // The response is read and mapped inside the using block, so that work finishes
                // before the unit of work is disposed.
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None);
                return new Result<IList<PayRunEmployeeDto>>
                {
                    Succeeded = response.Result.Succeeded,
                    Messages = response.Result.Messages,
                    Data = _mapper.Map<List<PayRunEmployeeDto>>(response.Result.Data),
                };
            }
        }
        /// <summary>
        /// Same flow as GetEmployeesAvailableToProcess, but sends the missing-previous-update
        /// request instead.
        /// </summary>
        public IResult<IList<PayRunEmployeeDto>> GetEmployeesMissingPreviousUpdate(EmployeePaymentPeriod employeePaymentPeriod, DateTime processDate)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetEmployeesMissingPreviousUpdateRequest
                {
                    EmployeePaymentPeriod = employeePaymentPeriod,
                    ProcessDate = processDate,
                    AccountInfo = _mapper.Map<IAccountInfo>(_sessionSettings.AccountInfo),
                };
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None);
                return new Result<IList<PayRunEmployeeDto>>
                {
                    Succeeded = response.Result.Succeeded,
                    Messages = response.Result.Messages,
                    Data = _mapper.Map<List<PayRunEmployeeDto>>(response.Result.Data),
                };
            }
        }
    }
}
