using System;
using System.Collections.Generic;

using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    /// <summary>
    /// Build method that does nothing.   For cases where the export file type simply has no data to build.
    /// </summary>
    /// <typeparam name="T">The type that this data builder accepts</typeparam>
    public class NullDataBuilder<T> : IDataBuilder<T>
        where T : IFileData
    {
        public string LogFolderPath 
        {
            get; 
            set;
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        public void Build(T data)
        {
           
        }

        /// <summary>
        /// Returns the fileinfo passed in as its own export.
        /// </summary>
        public IList<ExportFileInfo> Build(T data, ExportFileInfo fileInfo)
        {
            // Returns a new single-item list wrapping the given info, so a null fileInfo yields a
            // list holding null.
            return new List<ExportFileInfo> { fileInfo };
        }

        public bool UpdateLogFiles(T data, string filename, string fileDescription, DateTime createDate)
        {
            // Always reports success without touching any log file.
            return true;
        }
    }
}
