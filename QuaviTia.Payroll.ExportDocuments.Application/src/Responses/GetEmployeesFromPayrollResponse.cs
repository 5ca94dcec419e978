/*
 * Response listing the Person records read from payroll; Employees stays null until something
 * assigns it.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class GetEmployeesFromPayrollResponse : BaseResponse
    {
        public ICollection<Person> Employees { get; set; }
    }
}
