/*
 * Describes an employee for historical payslips and tells whether they are on hold, or whether
 * they left in an earlier tax year or the current one, measured from a process date.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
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
        /// True for OnHold and HoldRetainOwnPeriod; every other PayStatus counts as not on hold.
        /// </summary>
        public bool IsOnHold => PayStatus == PayStatus.OnHold || PayStatus == PayStatus.HoldRetainOwnPeriod;
        /// <summary>
        /// True only when WorkEndDate is strictly before the tax-year start for processDate; no end
        /// date gives false.
        /// </summary>
        public bool IsHistoricalLeaver(DateTime processDate)
        {
            if (WorkEndDate.HasValue)
            {
                return WorkEndDate.Value < DateHelper.GetStartOfTaxYear(processDate);
            }
            return false;
        }

        /// <summary>
        /// Inclusive at both ends, so an end date on the start day is current-year and never
        /// historical; dates after the year end match neither method.
        /// </summary>
        public bool IsCurrentYearLeaver(DateTime processDate)
        {
            if (WorkEndDate.HasValue && WorkEndDate.Value >= DateHelper.GetStartOfTaxYear(processDate) &&
                WorkEndDate.Value <= DateHelper.GetEndOfTaxYear(processDate))
            {
                return true;
            }
            return false;
        }
    }
}
