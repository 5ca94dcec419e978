/*
 * MediatR request carrying payroll Person records for which an export watermark is added.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddExportEmployeeWaterMarkRequest : IRequest<AddExportEmployeeWaterMarkResponse>
    {
        public IList<Person> PayrollEmployees { get; set; }
    }
}
