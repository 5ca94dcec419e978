using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// Holds the per-employee listing data for historical payslips.
    /// </summary>
    public class HistoricalPayslipsEmployeeDetails : IEntity
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        public string WorksNumber { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public EmployeePaymentPeriod PaymentFrequency { get; set; }
        public string Department { get; set; }
        public string CostCentre { get; set; }
        public DateTime? WorkEndDate { get; set; }
        public PayStatus PayStatus { get; set; }

        /// <summary>
        /// Both hold statuses count as on hold.
        /// </summary>
        public bool IsOnHold => this.PayStatus == PayStatus.OnHold || this.PayStatus == PayStatus.HoldRetainOwnPeriod;

        //All leaver who left before the start of the current Tax Year (where the current Tax Year is based on the Process Date)
        public bool IsHistoricalLeaver(DateTime processDate)
        {
            // Someone with no end date is never treated as a leaver.
            if (this.WorkEndDate.HasValue)
            {
                return this.WorkEndDate.Value < DateHelper.GetStartOfTaxYear(processDate);
            }

            return false;
        }

        //All leaver who left during the current Tax Year (where the current Tax Year is based on the Process Date)
        public bool IsCurrentYearLeaver(DateTime processDate)
        {
            // Both bounds are inclusive. The tax year comes from the process date, not from today.
            if (this.WorkEndDate.HasValue)
            {
                return this.WorkEndDate.Value >= DateHelper.GetStartOfTaxYear(processDate) &&
                       this.WorkEndDate.Value <= DateHelper.GetEndOfTaxYear(processDate);
            }

            return false;
        }
    }
}
