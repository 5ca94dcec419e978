/*
 * Extends the common outcome with the path, description, creation time, export types and data of
 * one exported file.
 */
namespace SDK.DataProvision.Interfaces
{
    using System;
    using System.Collections.Generic;

    public interface IExportResult : IImportExportResult
    {
        string FilePath { get; }
        string Description { get; }
        DateTime CreateDate { get; }
        List<ExportType> ExportTypes { get; }
        object Data { get; }
    }
}
