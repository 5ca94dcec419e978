using QuaviTia.Payroll.UI.Common.Wrappers;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.UI.Common.Interfaces
{
    /// <summary>
    /// When implemented, class can be used a result of an employee import into payroll.
    /// </summary>
    public interface IImportResult
    {
        /// <summary>
        /// The employee wrapper this result belongs to, so a failure can be traced back to the row
        /// that was imported.
        /// </summary>
        CombinedEmployeeWrapper Wrapper { get; }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>The result.</value>
        IResult Result { get; }
    }
}
