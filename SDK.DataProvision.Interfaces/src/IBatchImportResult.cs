/*
 * Exposes the individual results of a multi-file import alongside the combined outcome.
 */
namespace SDK.DataProvision.Interfaces
{
    using System.Collections.Generic;

    public interface IBatchImportResult : IImportExportResult
    {
        ICollection<IImportResult> ImportResults { get; }
    }
}
