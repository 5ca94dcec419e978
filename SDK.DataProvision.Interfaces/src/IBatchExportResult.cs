/*
 * Exposes the individual results of a multi-file export alongside the combined outcome.
 */
namespace SDK.DataProvision.Interfaces
{
    using System.Collections.Generic;

    public interface IBatchExportResult : IImportExportResult
    {
        ICollection<IExportResult> ExportResults { get; }
    }
}
