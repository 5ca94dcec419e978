using System;
using System.Collections.Generic;
using System.ComponentModel;
using SDK.DataProvision.Interfaces.Import___Export;

namespace SDK.DataProvision.Interfaces
{
    /// <summary>
    /// Settings for one output file; Build may expand one of these into several.
    /// </summary>
    public sealed class ExportFileInfo
    {
        public List<ExportType> ExportTypes { get; set; }
        public DateTime CreateDate { get; set; }
        public string FilePath { get; set; }
        public string Description { get; set; }
        // There's a single instance of each filename generator for each file/packet in the export, it's not thread safe.
        public IFilenameGenerator FilenameGenerator { get; set; }
        public FileType FileType { get; set; }
    }
}
