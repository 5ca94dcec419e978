namespace Common.Services.Interfaces
{
    using System;

    /// <summary>
    /// Thrown when the machine has no internet connection for an online service call.
    /// </summary>
    public class InternetConnectionUnavailableException : Exception
    {
        public const string _DEFAULTMESSAGE = "No internet connection is available.";

        public InternetConnectionUnavailableException(string message) : base(message)
        {
        }
    }
}
