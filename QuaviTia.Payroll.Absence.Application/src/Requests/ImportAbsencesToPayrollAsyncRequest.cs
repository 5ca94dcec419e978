/*
 * MediatR request carrying cache absences to import into payroll; its response lists those
 * imported.
 */
using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Domain.Model;

namespace QuaviTia.Payroll.Absence.Application.Requests
{
    public class ImportAbsencesToPayrollAsyncRequest : IRequest<ImportAbsencesToPayrollAsyncResponse>
    {
        public IList<CacheEmployeeAbsence> EmployeeAbsencesToImport { get; set; }
    }
}
