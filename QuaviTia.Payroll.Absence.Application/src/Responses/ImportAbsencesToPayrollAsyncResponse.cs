/*
 * Result of importing cache absences into payroll, listing those imported; null until a handler
 * sets it.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Absence.Application.Responses
{
    public class ImportAbsencesToPayrollAsyncResponse : BaseResponse
    {
        public List<CacheEmployeeAbsence> ImportedEmployeeAbsences { get; set; }
    }
}
