/*
 * Response carrying a list of Person records alongside the Succeeded flag and Messages inherited
 * from BaseResponse.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetEmployeesWithInvalidNiCategoriesResponse : BaseResponse
    {
        public GetEmployeesWithInvalidNiCategoriesResponse()
        {
            // The list starts empty, so a fresh response can be enumerated or added to without a
            // null check.
            People = new List<Domain.Core.Model.Person>();
        }

        public IList<Domain.Core.Model.Person> People { get; set; }
    }
}
