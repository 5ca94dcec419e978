/*
 * Declares generic reading and writing of serializable items to XML files by folder and name or by
 * full path, plus copy, exists and delete.
 */
namespace FPSViewer
{
    public interface IXmlFileHandler
    {
        T Read<T>(string folderPath, string fileName);
        T Read<T>(string fullPath);

        /// <summary>
        /// Write reports its outcome as a bool, while Read returns the item.
        /// </summary>
        bool Write<T>(T serializableItem, string folderPath, string fileName);
        bool Write<T>(T serializableItem, string fullPath);

        void Copy(string sourceFileName, string destFileName, bool overwrite);

        bool Exists(string path);

        void Delete(string path);
    }
}
