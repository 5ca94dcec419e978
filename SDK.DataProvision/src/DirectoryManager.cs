/*
 * Runs file-system queries against a settable Path. Exists, GetFiles and GetDirectories each build
 * a new DirectoryInfo from Path on every call, so Path must be set before any of them is used.
 * CreateDirectory and DirectoryExists take their own path argument and ignore Path.
 */
using System.IO;

using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    public class DirectoryManager : IDirectoryManager
    {
        public const string Csv = ".csv";
        public const string Xml = ".xml";

        public string Path { get; set; }

        public bool Exists
        {
            get { return CreateDirectoryInfo().Exists; }
        }

        public FileInfo[] GetFiles()
        {
            return CreateDirectoryInfo().GetFiles();
        }

        public DirectoryInfo[] GetDirectories()
        {
            return CreateDirectoryInfo().GetDirectories();
        }

        /// <summary>
        /// The comparison ignores case but includes the leading dot, so ".CSV" gives FileType.CSV
        /// while "csv" without a dot gives FileType.Unknown.
        /// </summary>
        public FileType GetFileType(string extension)
        {
            if (string.Compare(extension, Csv, true) == 0)
            {
                return FileType.CSV;
            }
            if (string.Compare(extension, Xml, true) == 0)
            {
                return FileType.XML;
            }
            return FileType.Unknown;
        }

        public DirectoryInfo CreateDirectory(string path)
        {
            return Directory.CreateDirectory(path);
        }

        public bool DirectoryExists(string path)
        {   
            return Directory.Exists(path);
        }

        private DirectoryInfo CreateDirectoryInfo()
        {
            return new DirectoryInfo(Path);
        }
    }
}
