using System.IO;
using CalbeTro.Platform.Support.Model.Interfaces;

namespace CalbeTro.Platform.Support.Model
{
    /// <summary>
    /// Both values are set once by the constructor, and nothing outside the class can change them.
    /// </summary>
    internal class EmailResult : IEmailResult
    {
        public EmailResult(bool success, FileInfo file)
        {
            Success = success;
            File = file;
        }

        public bool Success { get; private set; }
        public FileInfo File { get; private set; }
    }
}
