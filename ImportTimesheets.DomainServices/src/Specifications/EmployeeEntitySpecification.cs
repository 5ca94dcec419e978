/*
 * Builds a filter over EmployeeEntity by chaining conditions. Each method passes AndExpression a
 * predicate, a label and the argument it used, then returns this so calls can be strung together.
 * The conditions cover employee references, payment period, payroll ids and UUIDs, leave and
 * holiday-return dates, on-hold status, non-UK workers and last processed dates. The lambdas
 * capture their arguments, so changing an array after passing it changes the filter.
 */
using System;
using System.Linq;
using SDK.CrossCutting;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices;

namespace ImportTimesheets.DomainServices.Specifications
{
    /// <summary>
    /// Provides a composite specification with which to interrogate employee entities
    /// </summary>
    public class EmployeeEntitySpecification : CompositeSpecification<EmployeeEntity>
    {
        #region [ Reference Methods ]

        /// <summary>
        /// Creates a specification that selects employees with certain employee references
        /// </summary>
        /// <param name="employees">The employee references to select by</param>
        /// <returns>The specification reference</returns>
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithEmployeeReferences(Int32[] employees)
        {
            // Casts UID to EmployeeIdentifier to read its Reference. An empty array matches no
            // employee.
            this.AndExpression(arg => employees.Contains(((EmployeeIdentifier)arg.UID).Reference), "WithEmployeeReferences", employees);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
        {
            return this.WithEmployeeReference(employeeUid.Reference);
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithEmployeeReference(Int32 employeeReference)
        {
            this.AndExpression(arg => ((EmployeeIdentifier)arg.UID).Reference == employeeReference, "WithEmployeeReference", employeeReference);
            return this;
        }


        /// <summary>
        /// Creates a specification that selects all employees that are paid at a certain PaymentBase frequency
        /// </summary>
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithEmployeePaymentPeriod(EmployeePaymentPeriod frequency)
        {
            this.AndExpression(arg => arg.PaymentPeriod == frequency, "WithEmployeePaymentPeriod", frequency);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithPayrollIds(String[] payrollIds, Int32 maxLength)
        {
            // Compares only the first maxLength characters of PayrollID with the list. With
            // maxLength 4, a PayrollID of "ABCD12" becomes "ABCD" and matches when payrollIds
            // contains "ABCD".
            this.AndExpression(arg => payrollIds.Contains(arg.PayrollID.Substring(0, maxLength)), "WithPayrollIds", payrollIds);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithEmployeeUUID(String[] payrollIds)
        {
            // Matches the given strings against EmployeeUUID, not PayrollID.
            this.AndExpression(arg => payrollIds.Contains(arg.EmployeeUUID), "WithPayrollIds", payrollIds);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithEmployeePayrollIdLike(String payrollId)
        {
            // Prefix match: payrollId "AB" keeps employees whose PayrollID begins with "AB", such
            // as "AB01".
            this.AndExpression(arg => arg.PayrollID.StartsWith(payrollId), "WithEmployeePayrollIdLike", payrollId);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithLeaveDateSinceStagingDate(DateTime date)
        {
            // Keeps current employees and those who left on or after date. With date D, a
            // WorkEndDate equal to D passes and one a day earlier does not.
            this.AndExpression(arg => arg.WorkEndDate == null || arg.WorkEndDate >= date, "WithLeaveDateSinceStagingDate", date);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithoutNonUKWorkers()
        {
            // Keeps only employees whose NonUKWorker equals false.
            this.AndExpression(arg => arg.NonUKWorker == false, "WithoutNonUKWorkers", null);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithoutLeavers()
        {
            this.AndExpression(arg => arg.WorkEndDate == null, "WithoutLeavers", null);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithoutLeaversAfter(DateTime workEndDate)
        {
            // The comparison is strict, so an employee who left exactly on workEndDate is removed;
            // a null WorkEndDate always stays.
            this.AndExpression(arg => arg.WorkEndDate == null || arg.WorkEndDate > workEndDate, "WithoutLeavers", workEndDate);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithoutLeaversBefore(DateTime workEndDate)
        {
            // Keeps employees who are still employed or who left strictly before workEndDate, the
            // mirror of WithoutLeaversAfter.
            this.AndExpression(arg => arg.WorkEndDate == null || arg.WorkEndDate < workEndDate, "WithoutLeavers", workEndDate);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithoutOnHold()
        {
            // Only PayStatus.OnHold is removed; every other status passes.
            this.AndExpression(arg => arg.PayStatus != PayStatus.OnHold, "WithoutOnHold", null);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithoutOnHoliday(DateTime processDate)
        {
            // Keeps employees with no WorkReturnedDate or one strictly before processDate. A
            // WorkReturnedDate on or after processDate excludes the employee.
            this.AndExpression(arg => arg.WorkReturnedDate == null || arg.WorkReturnedDate < processDate, "WithoutOnHoliday", processDate);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithLastProcessedDateAfter(DateTime date)
        {
            // The time of day is dropped, so the test is against midnight of that day. With date D
            // at 15:30, a LastProcessedDate of D at 09:00 still matches; a null LastProcessedDate
            // never matches.
            var dateOnly = date.Date;
            AndExpression(arg => arg.LastProcessedDate != null && arg.LastProcessedDate >= dateOnly, "WithLastProcessedDateAfter", dateOnly);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithLastProcessedDateBefore(DateTime date)
        {
            // The date is truncated the same way and then compared strictly, so anything processed
            // on the given day itself is excluded.
            var dateOnly = date.Date;
            AndExpression(arg => arg.LastProcessedDate != null && arg.LastProcessedDate < dateOnly, "WithLastProcessedDateBefore", dateOnly);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeEntitySpecification WithLastProcessedDateOnOrBefore(DateTime date)
        {
            // The label records dateOnly, while the predicate compares against nextDay.
            var dateOnly = date.Date;
            var nextDay = dateOnly.AddDays(1);
            // Compared against midnight of the following day, so any processed time on that day
            // matches. A null LastProcessedDate never matches.
            AndExpression(arg => arg.LastProcessedDate != null && arg.LastProcessedDate < nextDay, "WithLastProcessedDateOnOrBefore", dateOnly);
            return this;
        }

        #endregion

    }
}
