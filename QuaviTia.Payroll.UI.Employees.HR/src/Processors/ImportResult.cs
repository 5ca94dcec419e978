/*
 * Pairs one employee wrapper with the outcome of importing it; its setters are internal, so only
 * this assembly fills them.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Wrappers;

namespace QuaviTia.Payroll.UI.Employees.HR.Processors
{
    internal class ImportResult : IImportResult
    {
        public CombinedEmployeeWrapper Wrapper { get; internal set; }

        public IResult Result { get; internal set; }
    }
}
