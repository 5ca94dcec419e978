/*
 * A data holder for the nullable date bounds of an employee's opt-in, opt-out, extended opt-out
 * and pay periods, with the earliest allowed opt-out start.
 */
using System;

namespace Autoenrolment.DomainServices
{
    public class EmployeeValidationDescription
    {
        public DateTime? OptInPeriodStart { get; set; }
        public DateTime? OptInPeriodEnd { get; set; }
        public DateTime? OptOutPeriodStart { get; set; }
        public DateTime? OptOutPeriodEnd { get; set; }
        public DateTime? EarliestAllowedOptOutStartDate { get; set; }
        public DateTime? OptOutExtendedPeriodEnd { get; set; }
        public DateTime? PayPeriodStart { get; set; }
        public DateTime? PayPeriodEnd { get; set; }
    }
}
