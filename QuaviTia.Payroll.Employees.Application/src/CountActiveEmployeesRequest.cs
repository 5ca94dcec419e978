using System;
using MediatR;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Count Active Employees request
    /// </summary>
    public class CountActiveEmployeesRequest : IRequest<CountActiveEmployeesResponse>
    {
        /// <summary>
        /// Process date
        /// </summary>
        public DateTime? ProcessDate { get; set; }
    }
}
