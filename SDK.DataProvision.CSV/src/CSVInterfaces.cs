/*
 * Declares the encoding pair used for imports, and the processor and directory interfaces that
 * CSVImport and CSVExport take in their constructors.
 */
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision.CSV
{
    public struct ImportEncoding
    {
        /// <summary>
        /// Tried first; Secondary is the last resort, after the platform default encoding.
        /// </summary>
        public System.Text.Encoding Primary;
        public System.Text.Encoding Secondary;
    }
    public interface ICSVFileProcessor
    {
        IFileData<THeaderFooter, TRecordData> Read<THeaderFooter, TRecordData>(CSVFileMap<THeaderFooter, TRecordData> map, string path)
            where THeaderFooter : new();
        void Write<THeaderFooter, TRecordData>(IFileData<THeaderFooter, TRecordData> data, CSVFileMap<THeaderFooter, TRecordData> map, string path)
            where THeaderFooter : new();
    }

    public interface IDirectoryManager
    {
        bool CreateDirectory(string path);
    }
}
