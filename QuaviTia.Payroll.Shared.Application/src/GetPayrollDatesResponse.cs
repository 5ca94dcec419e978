/*
 * Holds the process date and the tax-year start, end, month and week that GetPayrollDatesHandler
 * derives from it. The setters are internal to this assembly.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;
using System;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetPayrollDatesResponse : BaseResponse
    {
        public DateTime? ProcessDate { get; internal set; }
        public DateTime? StartOfTaxYear { get; internal set; }
        public DateTime? EndOfTaxYear { get; internal set; }
        public int TaxMonth { get; internal set; }
        public int TaxWeek { get; internal set; }
    }
}
