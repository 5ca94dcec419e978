using System;
using QuaviTia.Payroll.WageVerification.Application;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// The record of one pay period sent to the service.
    /// </summary>
    public class PeriodSummary : IPeriodSummary
    {
        public string Uuid { get; set; }
        public string EmployeeId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
