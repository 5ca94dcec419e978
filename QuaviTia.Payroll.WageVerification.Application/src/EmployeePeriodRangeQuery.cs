/*
 * Works out, for one consented employee, which pay periods in a date window must be sent and with
 * which HTTP method. It compares the employee's update status rows with the periods recorded on
 * the employee's payroll watermark, matching periods on the calendar dates of their start and end.
 * A status period with no watermark match becomes a POST, and a watermark period with no status
 * match becomes a DELETE. The summary's End and Start are folded with each added period through
 * DateHelper.Max and Min. An employee with nothing to send yields null, which the ranges query
 * drops.
 */
using System; 
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.WageVerification.Domain; 
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.Domain.Core.Model.Interfaces;

namespace QuaviTia.Payroll.WageVerification.Application
{
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    public class EmployeePeriodRangeQuery : IBaseQuery
    {
        private readonly GetEmployeeUpdateStatusQuery  _getEmployeeUpdateStatusQuery;
        private readonly GetWatermarkEmployeePeriodQuery   _getWatermarkEmployeeUploadQuery;

        public EmployeePeriodRangeQuery(GetEmployeeUpdateStatusQuery getEmployeeUpdateStatusQuery, GetWatermarkEmployeePeriodQuery getWatermarkEmployeeUploadQuery)
        {
            _getEmployeeUpdateStatusQuery = getEmployeeUpdateStatusQuery;
            _getWatermarkEmployeeUploadQuery = getWatermarkEmployeeUploadQuery;
        }

        public virtual  EmployeePeriodRange Execute(EmployeeConsent employee, DateTime startDate, DateTime endDate)
        {
            var employeeUpdateStatus     = _getEmployeeUpdateStatusQuery.Execute(employee.Reference, startDate, endDate);
            var employeePayrollStatus = _getWatermarkEmployeeUploadQuery.Execute(employee.Uuid, startDate, endDate);

            // End is seeded from the last status row's PeriodEnd even when that row adds nothing,
            // so End can reach past the last added period.
            var employeeUploadSummary = new EmployeePeriodRange
                                        {
                                            Reference   = employee.Reference, 
                                            Uuid        = employee.Uuid,
                                            End         = employeeUpdateStatus.LastOrDefault()?.PeriodEnd,
                                            Uploads     = new List<EmployeePeriod>()
                                        };

            foreach (var item in employeeUpdateStatus)
            {
                var employeeUploadStatus = FindMatchingPeriod(item, employeePayrollStatus);

                if (employeeUploadStatus != null)
                {
                    // A matched period is re-sent as a PATCH only when the watermark's
                    // PayrollUpdatedDate differs from the row's SystemDate; equal values mean
                    // nothing is added.
                    if (employeeUploadStatus.PayrollUpdatedDate != item.SystemDate)
                    {
                        AddUploadSummary(employeeUploadSummary, HttpMethod.PATCH, item.PeriodStart, item.PeriodEnd);
                    }
                }
                else
                {
                    AddUploadSummary(employeeUploadSummary, HttpMethod.POST, item.PeriodStart, item.PeriodEnd);
                }
            }

            // The reverse pass marks for DELETE any watermark period that no longer appears among
            // the status rows.
            foreach (var item in employeePayrollStatus)
            {
                var employeeUploadStatus = FindMatchingPeriod(item, employeeUpdateStatus);

                if (employeeUploadStatus == null)
                {
                    AddUploadSummary(employeeUploadSummary, HttpMethod.DELETE, item.PeriodStart, item.PeriodEnd);
                }
            }

            if (!employeeUploadSummary.Uploads.Any())
                return null;

            return employeeUploadSummary;
        }

        private static T2 FindMatchingPeriod<T1, T2>(T1 p, List<T2> items) where T1 : IPeriod where T2 : IPeriod
        {
            // Only the Date parts are compared, so 09:00 on a day matches midnight on that day,
            // and two null starts count as equal; Find returns default for T2 when nothing
            // matches.
            return items.Find(item => item.PeriodStart?.Date == p.PeriodStart?.Date && item.PeriodEnd?.Date == p.PeriodEnd?.Date);
        }

        private static void AddUploadSummary(EmployeePeriodRange employeeUploadSummary, HttpMethod httpMethod, DateTime? periodStart, DateTime? periodEnd)
        {
            employeeUploadSummary.End = DateHelper.Max(employeeUploadSummary.End, periodEnd);
            employeeUploadSummary.Start = DateHelper.Min(employeeUploadSummary.Start, periodStart);

            employeeUploadSummary.Uploads.Add(new EmployeePeriod
                                              {
                                                  Start = periodStart,
                                                  End = periodEnd,
                                                  Method = httpMethod
                                              });
        }
    }
}
