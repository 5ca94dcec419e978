using System.Collections.Generic;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Erm
{
    /// <summary>
    /// Contains information about the results for a batch get employees.
    /// </summary>
    public class ErmEmployeeResultsDto
    {
        /// <summary>
        /// List of employees that were successfully obtained.
        /// </summary>
        public List<Person> SuccessfulEmployees { get; set; } = new List<Person>();

        /// <summary>
        /// List of employees that could not be obtained due to errors.
        /// </summary>
        public List<Person> FailedEmployees { get; set; } = new List<Person>();

        /// <summary>
        /// List of employees that were not found during obtaining.
        /// </summary>
        public List<Person> NotFoundEmployees { get; set; } = new List<Person>();
    }
}
