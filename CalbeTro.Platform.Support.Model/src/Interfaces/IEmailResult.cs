using System.IO;

namespace CalbeTro.Platform.Support.Model.Interfaces
{
    /// <summary>
    /// The outcome of sending the support details: whether the mail was handed to the mail
    /// program, and the file that holds the details (to be sent by hand when it was not).
    /// </summary>
    public interface IEmailResult
    {
        bool Success { get; }
        FileInfo File { get; }
    }
}
