/*
 * Employee filter that always starts by excluding annually paid and deemed employees. Chained
 * calls, each returning the same instance, then narrow it by payroll ID or end date.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace PensionProviders.DomainServices.Specifications
{
    public class EmployeeSpecification : SDK.DomainServices.CompositeSpecification<EmployeeEntity>
    {
        public EmployeeSpecification()
            : base()
        {
            AndExpression(e => e.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
            AndExpression(arg => arg.EmploymentType != EmploymentStatusType.Deemed || arg.EmploymentType == null, "ExcludeDeemedEmployees", null);
        }
        public EmployeeSpecification WithPayrollIDs(List<string> payrollIDs)
        {
            AndExpression(w => payrollIDs.Contains(w.PayrollID), "WithPayrollIDs", payrollIDs);
            return this;
        }

        /// <summary>
        /// Keeps employees with no end date or one strictly after from, so someone whose
        /// WorkEndDate equals from is excluded.
        /// </summary>
        public EmployeeSpecification WithActiveStatusOrLeftAfterDate(DateTime from)
        {
            AndExpression(s => s.WorkEndDate == null || (s.WorkEndDate.HasValue && s.WorkEndDate.Value > from), "WithActiveEmployees", from);
            return this;
        }

        /// <summary>
        /// Adds the same condition the constructor already applies, so calling it leaves the
        /// matched set unchanged.
        /// </summary>
        public EmployeeSpecification ExcludeAnnuallyPaidEmployees()
        {
            AndExpression(e => e.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
            return this;
        }
    }
}
