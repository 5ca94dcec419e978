/*
 * Asks the application layer which employees qualify for auto enrolment in a given payment period
 * and process date. It sends one mediator request inside a unit of work that lives only for the
 * call, and returns the answer as a result wrapping a list of integers.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.Application;
using System;
using System.Threading;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class AutoEnrolmentController : IAutoEnrolmentController
    {
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public AutoEnrolmentController(IUnitOfWorkProvider unitOfWorkProvider)
        {
            this._unitOfWorkProvider = unitOfWorkProvider;
        }

        public IResult<IList<int>> GetEmployeesEligibleForAutoEnrolment(EmployeePaymentPeriod employeePaymentPeriod, DateTime processDate)
        {
            using (var unitOfWork = this._unitOfWorkProvider.Start())
            {
                GetEmployeesEligibleForAutoEnrolmentRequest request = new GetEmployeesEligibleForAutoEnrolmentRequest
                {
                    EmployeePaymentPeriod = employeePaymentPeriod,
                    ProcessDate = processDate
                };

                // Blocking on .Result waits for the handler inside the using block, so the unit of
                // work is still open while the handler runs; the response's success flag, messages
                // and list are then copied straight across.
                var response = unitOfWork.Mediator.Send(request, CancellationToken.None).Result;

                return new Result<IList<int>>
                {
                    Succeeded = response.Succeeded,
                    Messages = response.Messages,
                    Data = response.Data
                };
            }
        }
    }
}
