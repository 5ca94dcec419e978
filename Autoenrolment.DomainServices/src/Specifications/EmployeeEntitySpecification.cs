/*
 * Builds filters over employee entities, starting from base conditions that leave out annually
 * paid and deemed employees. Further methods each add a predicate through the inherited
 * AndExpression and return the same instance, so callers chain criteria on references, payment
 * period, payroll ids, leave dates and UK worker status.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Autoenrolment.DataProvision;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Specifications
{
    public class EmployeeEntitySpecification : CompositeSpecification<EmployeeEntity>
    {
        public EmployeeEntitySpecification ()
        {
            AndExpression( arg => arg.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
            // The second clause keeps employees whose EmploymentType is null, so only a recorded
            // deemed status excludes someone.
            AndExpression( arg => (int)arg.EmploymentType != (int)EmploymentStatusType.Deemed || (int?) arg.EmploymentType == null, "ExcludeDeemedEmployees", null);
        }

        public EmployeeEntitySpecification WithEmployeeReferences (int[] employees)
        {
            // Matches any employee whose reference is in the array.
            AndExpression( arg => employees.Contains (((EmployeeIdentifier)arg.UID).Reference), "WithEmployeeReferences", employees );
            return this;
        }

        public EmployeeEntitySpecification WithEmployeeReference (EmployeeIdentifier employeeUid)
        {
            return WithEmployeeReference( employeeUid.Reference );
        }

        public EmployeeEntitySpecification WithEmployeeReference (int employeeReference)
        {
            AndExpression( arg => ((EmployeeIdentifier)arg.UID).Reference == employeeReference, "WithEmployeeReference", employeeReference );
            return this;
        }

        public EmployeeEntitySpecification WithEmployeePaymentPeriod (EmployeePaymentPeriod frequency)
        {
            AndExpression( arg => (int) arg.PaymentPeriod == (int)frequency, "WithEmployeePaymentPeriod", frequency );
            return this;
        }

        public EmployeeEntitySpecification WithPayrollIds (string[] payrollIds, int maxLength)
        {

            // Compares only the first maxLength characters of each PayrollID; for example with
            // maxLength 4, PayrollID "AB12X" becomes "AB12" and matches if the array holds "AB12".
            AndExpression( arg => payrollIds.Contains( arg.PayrollID.Substring(0, maxLength)), "WithPayrollIds", payrollIds );
            return this;
        }
        
        public EmployeeEntitySpecification WithEmployeePayrollIdLike (string payrollId)
        {
            // Prefix match: any PayrollID beginning with payrollId passes.
            AndExpression( arg => arg.PayrollID.StartsWith( payrollId ), "WithEmployeePayrollIdLike", payrollId );
            return this;
        }
        
        public EmployeeEntitySpecification WithLeaveDateSinceStagingDate (DateTime date)
        {
            // Keeps current employees and those who left on or after the date.
            AndExpression( arg => arg.WorkEndDate == null || arg.WorkEndDate >= date, "WithLeaveDateSinceStagingDate", date );
            return this;
        }

        public EmployeeEntitySpecification WithoutNonUKWorkers ()
        {
            AndExpression( arg => arg.NonUKWorker == false, "WithoutNonUKWorkers", null);
            return this;
        }

        public EmployeeEntitySpecification WithoutLeavers ()
        {
            // Only employees with no WorkEndDate remain.
            AndExpression( arg => arg.WorkEndDate == null, "WithoutLeavers", null);
            return this;
        }

        public EmployeeEntitySpecification WithoutHistoricalLeavers(DateTime startOfTaxYear)
        {
            // The cut-off is 1 March of startOfTaxYear's year; a tax year starting in April gives
            // a threshold about five weeks earlier, so recent leavers stay while earlier ones are
            // excluded.
            var threshold = new DateTime(startOfTaxYear.Year, 3, 1);
            AndExpression(arg => arg.WorkEndDate == null || arg.WorkEndDate >= threshold, "WithoutHistoricalLeavers", startOfTaxYear);
            return this;
        }
    }
}
