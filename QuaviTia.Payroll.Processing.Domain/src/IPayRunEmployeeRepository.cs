/*
 * Declares a query that returns PayRunEmployee records for a process date, a pay-period start and
 * a payment period.
 */
using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Processing.Domain
{
    public interface IPayRunEmployeeRepository
    {
        IEnumerable<PayRunEmployee> GetAvailablePayRunEmployees(DateTime processDate, DateTime startOfPayPeriod, EmployeePaymentPeriod paymentPeriod);
    }
}
