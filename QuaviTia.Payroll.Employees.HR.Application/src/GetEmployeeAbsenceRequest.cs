/*
 * Plain query object, not a MediatR request, that describes a paged and filtered fetch of a
 * company's absences. It holds page tokens, an optional page size, a creation date range and the
 * statuses to include.
 */
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetEmployeeAbsenceRequest
    {
        public string CompanyId { get; set; }
        public string Token { get; set; }
        public int? MaxPageSize { get; set; }
        public string NextToken { get; set; }
        public string PreviousToken { get; set; }
        public DateTime? CreatedStartDate { get; set; }
        public DateTime? CreatedEndDate { get; set; }
        public IEnumerable<EmployeeAbsenceStatus> StatesToFilter { get; set; }
    }
}
