using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The kind of provider file an import or export reads or writes; the values follow the
    /// data-provision FileType.
    /// </summary>
    [Serializable]
    [DefaultValue(ImportExportFileType.Undefined)]
    public enum ImportExportFileType
    {
        [Description("Undefined")]
        Undefined = 0,
        [Description("CSV")]
        Csv = 1,
        [Description("CSV")]
        CSVImport = Csv
    }
}
