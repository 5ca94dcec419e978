/*
 * Pairs a file path with its import type and file format.
 */
namespace SDK.DataProvision.Interfaces
{
    public sealed class ImportFileInfo
    {
        public ImportType Type { get; set; }
        public string FilePath { get; set; }
        public FileType FileType { get; set; }
    }
}
