using System;
using System.Linq;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace ExportDocuments.DomainServices.Specifications
{
    public class EmployeeEntitySpecification
      : CompositeSpecification<EmployeeEntity>
    {
        public EmployeeEntitySpecification WithEmployeeReferences(int[] employees)
        {
            AndExpression(arg => employees.Contains(((EmployeeIdentifier)arg.UID).Reference), nameof(WithEmployeeReferences), employees);
            return this;
        }

        public EmployeeEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
        {
            return WithEmployeeReference(employeeUid.Reference);
        }

        public EmployeeEntitySpecification WithEmployeeReference(int employeeReference)
        {
            AndExpression(arg => ((EmployeeIdentifier)arg.UID).Reference == employeeReference, nameof(WithEmployeeReference), employeeReference);
            return this;
        }

        public EmployeeEntitySpecification WithEmployeePaymentPeriod(EmployeePaymentPeriod frequency)
        {
            AndExpression(arg => arg.PaymentPeriod == frequency, nameof(WithEmployeePaymentPeriod), frequency);
            return this;
        }

        /// <summary>
        /// Only the first maxLength characters of each payroll ID are compared, e.g. maxLength 4
        /// turns "1234A" into "1234" to match the array.
        /// </summary>
        public EmployeeEntitySpecification WithPayrollIds(string[] payrollIds, int maxLength)
        {
            // Substring throws when a payroll ID is shorter than maxLength if evaluated in memory,
            // so maxLength must not exceed the shortest ID.
            AndExpression(arg => payrollIds.Contains(arg.PayrollID.Substring(0, maxLength)), nameof(WithPayrollIds), payrollIds);
            return this;
        }

        public EmployeeEntitySpecification WithEmployeePayrollIdLike(string payrollId)
        {
            // Prefix match: "12" selects "12", "123" and "12AB"; an empty prefix matches every
            // non-null payroll ID.
            AndExpression(arg => arg.PayrollID.StartsWith(payrollId), nameof(WithEmployeePayrollIdLike), payrollId);
            return this;
        }

        public EmployeeEntitySpecification WithLeaveDateSinceStagingDate(DateTime date)
        {
            // Employees with no end date count as current and pass; a leaver passes only if they
            // left on or after the given date.
            AndExpression(arg => arg.WorkEndDate == null || arg.WorkEndDate >= date, nameof(WithLeaveDateSinceStagingDate), date);
            return this;
        }

        /// <summary>
        /// Selects for records where <see cref="EmployeeEntity.NonUKWorker"/> is false.
        /// 
        /// i.e. Filters out Non UK Workers.
        /// </summary>
        public EmployeeEntitySpecification WithoutNonUKWorkers()
        {
            AndExpression(arg => arg.NonUKWorker == false, nameof(WithoutNonUKWorkers), null);
            return this;
        }

        /// <summary>
        /// Selects for records where <see cref="EmployeeEntity.WorkEndDate"/> is null.
        /// 
        /// i.e. Filters out leavers.
        /// </summary>
        public EmployeeEntitySpecification WithoutLeavers()
        {
            AndExpression(arg => arg.WorkEndDate == null, nameof(WithoutLeavers), null);
            return this;
        }
		
		/// <summary>
        /// Selects for records where <see cref="EmployeeEntity.LastProcessedDate"/> is greater than or equal to the date.
		/// Time will be ignored - null values will be filtered out.
        /// </summary>
        public EmployeeEntitySpecification WithLastProcessedDateAfter(DateTime date)
        {
		    // Truncating to midnight makes 14:30 on a day include everything processed that day,
		    // e.g. a record dated that same morning.
		    var dateOnly = date.Date;
            AndExpression(arg => arg.LastProcessedDate != null && arg.LastProcessedDate >= dateOnly, nameof(WithLastProcessedDateAfter), dateOnly);
            return this;
        }
		
		/// <summary>
        /// Selects for records where <see cref="EmployeeEntity.LastProcessedDate"/> is less than the date.
		/// Time will be ignored - null values will be filtered out.
        /// </summary>
        public EmployeeEntitySpecification WithLastProcessedDateBefore(DateTime date)
        {
		    // Strictly before midnight of the given day, so records from that day itself are
		    // excluded.
		    var dateOnly = date.Date;
            AndExpression(arg => arg.LastProcessedDate != null && arg.LastProcessedDate < dateOnly, nameof(WithLastProcessedDateBefore), dateOnly);
            return this;
        }
		
		/// <summary>
        /// Selects for records where <see cref="EmployeeEntity.LastProcessedDate"/> is less than or equal to the date.
		/// Time will be ignored - null values will be filtered out.
        /// </summary>
        public EmployeeEntitySpecification WithLastProcessedDateOnOrBefore(DateTime date)
        {
		    // Compared against midnight of the following day, so any stored time on that day
		    // matches.
		    var dateOnly = date.Date;
		    var nextDay = dateOnly.AddDays(1);
            AndExpression(arg => arg.LastProcessedDate != null && arg.LastProcessedDate < nextDay, nameof(WithLastProcessedDateOnOrBefore), dateOnly);
            return this;
        }
    }
}
