using System;
using System.Collections.Generic;

namespace SDK.DataProvision.Interfaces
{
    /// <summary>
    /// Any data builder, whatever its file data type; a provider registers builders through this.
    /// </summary>
    public interface IDataBuilder
    {
    }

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
