/*
 * MediatR request carrying the process date for the invalid NI categories lookup.
 */
using System;
using MediatR;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetEmployeesWithInvalidNiCategoriesRequest : IRequest<GetEmployeesWithInvalidNiCategoriesResponse>
    {
        public DateTime ProcessDate { get; set; }
    }
}
