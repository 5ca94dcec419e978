/*
 * Base for XML file stores: subclasses supply Read and Write for a full path, the folder-and-file
 * overloads join the two parts with Path.Combine and delegate to them, and Copy, Exists and Delete
 * pass straight to File.
 */
using System.IO;

namespace FPSViewer
{
    public abstract class XmlFileHandler : IXmlFileHandler
    {
        /// <summary>
        /// Each subclass decides the file format and how failures are reported.
        /// </summary>
        public abstract T Read<T>(string fullPath);

        public abstract bool Write<T>(T serializableItem, string fullPath);


        public T Read<T>(string folderPath, string fileName)
        {
            string file = Path.Combine(folderPath, fileName);
            return Read<T>(file);
        }


        public bool Write<T>(T serializableItem, string folderPath, string fileName)
        {
            string fullPath = Path.Combine(folderPath, fileName);
            return Write(serializableItem, fullPath);
        }


        public void Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            File.Copy(sourceFileName, destFileName, overwrite);
        }


        public bool Exists(string path)
        {
            return File.Exists(path);
        }


        public void Delete(string path)
        {
            File.Delete(path);
        }
    }
}
