using System.IO;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    /// <summary>
    /// Interface for controlling interactions with directories, should be used when testing for directory manipulation
    /// </summary>
    public interface IDirectoryManager
    {
        /// <summary>
        /// The full path of the directory
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// Returns true if the directory exists
        /// </summary>
        bool Exists { get; }

        /// <summary>
        /// Returns an array of FileInfo objects for the files in this directory
        /// </summary>
        /// <returns></returns>
        FileInfo[] GetFiles();

        /// <summary>
        /// Returns an array of DirectoryInfo objects for the subdirectories
        /// </summary>
        /// <returns></returns>
        DirectoryInfo[] GetDirectories();

        /// <summary>
        /// Returns the type of file from an extension
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        FileType GetFileType(string extension);

        /// <summary>
        /// Create a new directory
        /// </summary>
        /// <param name="path"></param>
        DirectoryInfo CreateDirectory(string path);

        /// <summary>
        /// Determines whether the given path refers to an existing directory on disk
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        bool DirectoryExists(string path);
    }
}
