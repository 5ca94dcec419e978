/*
 * Builds the upload plan for all payroll employees. Once the company watermark has a consent date,
 * it calculates each employee's period range over one shared window ending today. Employees with
 * nothing to send are dropped, and the rest are grouped by their (Start, End) pair, so employees
 * with identical ranges share a group. Without a watermark or a consent date, the result is an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    public class EmployeePeriodRangesQuery  : IBaseQuery
    {
        private readonly GetWatermarkCompanyQuery          _getWatermarkCompanyQuery;
        private readonly EmployeePeriodRangeQuery          _employeePeriodRangeQuery;
        private readonly IWageVerificationEmployeeRepository _payrollEmployeeRepository;

        private const int RegularUploadPriorMonthCount = 4;
        private const int InitialUploadPriorMonthCount = 3;

        public EmployeePeriodRangesQuery(GetWatermarkCompanyQuery getWatermarkCompanyQuery,
            EmployeePeriodRangeQuery employeeUploadPeriodCalculator,
            IWageVerificationEmployeeRepository payrollEmployeeRepository)
        {
            _getWatermarkCompanyQuery  = getWatermarkCompanyQuery;
            _employeePeriodRangeQuery  = employeeUploadPeriodCalculator;
            _payrollEmployeeRepository = payrollEmployeeRepository;
        }

        public virtual List<IGrouping<(DateTime? start, DateTime? end),EmployeePeriodRange>> Execute()
        {
            var payrollEmployees = _payrollEmployeeRepository.GetAll();

            var data             = new List<EmployeePeriodRange>();

            var watermarkCompany = _getWatermarkCompanyQuery.Execute();

            if (watermarkCompany?.DateConsentGiven != null)
            {
                // DateHelper.Max chooses between three months before consent and four months
                // before today. If it picks the later date, consent on 15 Mar with today 10 Jun
                // gives max(15 Dec, 10 Feb) = 10 Feb, while consent on 1 Jun gives 1 Mar.
                var start = DateHelper.Max(watermarkCompany.DateConsentGiven.Value.AddMonths(-InitialUploadPriorMonthCount), DateTimeProvider.Today.AddMonths(-RegularUploadPriorMonthCount)).Value;
                var end   = DateTimeProvider.Today;

                foreach (var payrollEmployee in payrollEmployees)
                {
                    var employeeUploadPeriod = _employeePeriodRangeQuery.Execute(payrollEmployee, start, end);

                    if (employeeUploadPeriod != null)
                            data.Add(employeeUploadPeriod);
                }
            }

            return data.GroupBy(u => (u.Start, u.End)).ToList();
        }
    }
}
