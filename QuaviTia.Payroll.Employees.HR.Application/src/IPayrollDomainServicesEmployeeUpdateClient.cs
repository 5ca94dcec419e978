using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain = QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Client for the payroll domain services endpoints for absences and starters. Every call takes
    /// a bearer token.
    /// </summary>
    public interface IPayrollDomainServicesEmployeeUpdateClient
    {
        /// <summary>
        /// Retrieves employee absences from PDS's absences endpoint.
        /// </summary>
        /// <param name="createdFrom">If provided, filters any absences created at or after this UTC timestamp.</param>
        /// <param name="createdTo">If provided, filters any absences created at or before this UTC timestamp.</param>
        /// <param name="statuses">If provided, filters AbsenceStatus.</param>
        /// <param name="token">The bearer token to authenticate to PDS.</param>
        /// <returns>
        /// A Task wrapping an <see cref="IResult{T}"/> where T is an array of <see cref="Domain.CacheEmployeeAbsence"/> representing the employee absences.
        /// </returns>
        Task<IResult<Domain.CacheEmployeeAbsence[]>> GetEmployeeAbsencesAsync(DateTime? createdFrom, DateTime? createdTo, IEnumerable<Domain.EmployeeAbsenceStatus> statuses, string token);

        /// <summary>
        /// Retrieves employee absences from PDS's absences endpoint.
        /// </summary>
        /// <param name="createdFrom">If provided, filters any absences created at or after this UTC timestamp.</param>
        /// <param name="token">The bearer token to authenticate to PDS.</param>
        /// <returns>
        /// A Task wrapping an <see cref="IResult{T}"/> where T is an array of <see cref="Domain.CacheEmployeeAbsence"/> representing the employee absences.
        /// </returns>
        Task<IResult<Domain.CacheEmployeeAbsence[]>> GetEmployeeAbsencesAsync(DateTime? createdFrom, string token);

        /// <summary>
        /// Retrieves employees' information from PDS's employeesChanges endpoint.
        /// </summary>
        /// <param name="since">If provided, filters starters added on or after this date.</param>
        /// <param name="token">The bearer token to authenticate against PDS.</param>
        /// <returns>
        /// A Task wrapping an  <see cref="IResult{T}"/> where T is a list of <see cref="Person"/> objects representing information about employees accepted on or after the given date.
        /// </returns>
        Task<IResult<IList<Person>>> GetStartersAsync(DateTime? since, string token);

        /// <summary>
        /// Updates the absence status for a collection of employee absences.
        /// </summary>
        /// <param name="absences">Collection of <see cref="Domain.CacheEmployeeAbsence"/> to update. Each entry must contain an id and desired status.</param>
        /// <param name="token">The user JWT for authorization against PDS.</param>
        /// <returns>
        /// A Task wrapping a list of <see cref="Domain.CacheEmployeeAbsence"/> representing the updated absences.
        /// </returns>
        Task<IResult<IList<Domain.CacheEmployeeAbsence>>> UpdateEmployeeAbsencesStatusAsync(IEnumerable<Domain.CacheEmployeeAbsence> absences, string token);
    }
}
