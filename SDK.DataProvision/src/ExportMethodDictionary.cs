using System;

using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    // export type, file type, func<ExportOperation, ExportFileInfo, IProvider, FileType, string, string, IBatchExportResult>

    public class ExportMethodDictionary : DoubleKeyedDictionary<ExportType, FileType, Func<ExportOperation, ExportFileInfo, IProvider, FileType, string, string, IBatchExportResult>>
    {
    }
}
