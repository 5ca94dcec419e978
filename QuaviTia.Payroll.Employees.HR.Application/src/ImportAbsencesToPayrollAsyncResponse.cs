/*
 * Result of a payroll import, listing the cache items whose Ids came back from the import command.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ImportAbsencesToPayrollAsyncResponse : BaseResponse
    {
        public List<CacheEmployeeAbsence> ImportedEmployeeAbsences { get; set; }
    }
}
