using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Wrappers;

namespace QuaviTia.Payroll.UI.Import.Processors
{
    /// <summary>
    /// Contains information about the result of an import
    /// </summary>
    internal class ImportResult : IImportResult
    {
        /// <summary>
        /// Gets the wrapper
        /// </summary>
        public CombinedEmployeeWrapper Wrapper { get; internal set; }

        /// <summary>
        /// Gets the result
        /// </summary>
        public IResult Result { get; internal set; }
    }
}
