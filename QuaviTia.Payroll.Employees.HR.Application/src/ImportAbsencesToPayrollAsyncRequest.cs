/*
 * MediatR request listing cached absences to copy into payroll; the handler ignores null entries
 * in the list.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ImportAbsencesToPayrollAsyncRequest : IRequest<ImportAbsencesToPayrollAsyncResponse>
    {
        public IList<CacheEmployeeAbsence> EmployeeAbsencesToImport { get; set; }
    }
}
