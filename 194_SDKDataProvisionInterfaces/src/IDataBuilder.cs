using System;
using System.Collections.Generic;
using SDK.DataProvision.Interfaces.Import___Export;

namespace SDK.DataProvision.Interfaces
{
    public interface IDataBuilder<T> : IDataBuilder where T : IFileData
    {
        string LogFolderPath { get; set; }
        // An abstraction from the concept of building individual files, having one or many FileInfo should build one or many files.
        IList<ExportFileInfo> Build(T incomingData, ExportFileInfo fileInfo);
        /// <summary>
        /// Records a written file in the log folder; returns whether the update worked.
        /// </summary>
        bool UpdateLogFiles(T incomingData, string filename, string description, DateTime createDate);
    }
}
