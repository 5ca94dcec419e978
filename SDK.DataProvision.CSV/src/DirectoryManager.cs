/*
 * Creates a folder when it is missing and reports whether it exists afterwards, so repeated calls
 * are harmless.
 */
using System.IO;

namespace SDK.DataProvision.CSV
{
    public class DirectoryManager : IDirectoryManager
    {
        public bool CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return Directory.Exists(path);
        }
    }
}
