/*
 * MediatR request carrying a list of payroll Person records for which an employee watermark is
 * added.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddEmployeeWatermarkRequest : IRequest<AddEmployeeWatermarkResponse>
    {
        public IList<Person> PayrollEmployees { get; set; }
    }
}
