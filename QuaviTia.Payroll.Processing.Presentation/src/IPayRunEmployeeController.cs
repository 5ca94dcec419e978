/*
 * Declares the contract for fetching pay-run employees for a payment period and process date, each
 * call returning a result that wraps a DTO list.
 */
using System;
using System.Collections.Generic;

using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Processing.Presentation
{
    public interface IPayRunEmployeeController : IBaseController
    {
        IResult<IList<PayRunEmployeeDto>> GetEmployeesAvailableToProcess(EmployeePaymentPeriod employeePaymentPeriod, DateTime processDate);
        IResult<IList<PayRunEmployeeDto>> GetEmployeesMissingPreviousUpdate(EmployeePaymentPeriod employeePaymentPeriod, DateTime processDate);
    }
}
