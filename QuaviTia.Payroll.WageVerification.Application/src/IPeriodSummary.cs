using System;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Summary returned by the service for one uploaded period record; all dates are nullable and
    /// may be absent in the reply.
    /// </summary>
    public interface IPeriodSummary
    {
        /// <summary>
        /// The identifier of the uploaded record.
        /// </summary>
        string Uuid { get; }

        /// <summary>
        /// The unique id for the employee.
        /// </summary>
        string EmployeeId { get; }

        /// <summary>
        /// Payroll period start date.
        /// </summary>
        DateTime? StartDate { get; }

        /// <summary>
        /// Payroll period end date.
        /// </summary>
        DateTime? EndDate { get; }

        /// <summary>
        /// DateTime of the last update.
        /// </summary>
        DateTime? UpdatedDate { get; }
    }
}
