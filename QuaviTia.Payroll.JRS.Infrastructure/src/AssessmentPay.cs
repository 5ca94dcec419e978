/*
 * Holds one employee's earnings for a process date. The copy constructor turns any IAssessmentPay
 * into this concrete class so that the claim store can serialise it.
 */
using System;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class AssessmentPay : IAssessmentPay
    {
        /// <summary>
        /// For the stored claim's mapper, which rebuilds a pay entry from its document.
        /// </summary>
        public AssessmentPay() { }

        public AssessmentPay (IAssessmentPay source)
        {
            // A null source leaves the defaults: reference 0, no process date and zero earnings.
            if (source != null)
            {
                EmployeeReference = source.EmployeeReference;
                ProcessDate = source.ProcessDate;
                Earnings = source.Earnings;
            }
        }

        #region IAssessmentPay Members

        public Int32 EmployeeReference { get; set; }
        public DateTime? ProcessDate { get; set; }
        public Double Earnings { get; set; }

        #endregion

    }
}
