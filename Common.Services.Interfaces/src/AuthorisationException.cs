namespace Common.Services.Interfaces
{
    using System;

    /// <summary>
    /// Thrown when an online service call has no valid sign-in, or the service refuses it.
    /// </summary>
    public class AuthorisationException : Exception
    {
        public const string _DEFAULTMESSAGE = "You are not authorised to use this service. Please sign in again.";

        public AuthorisationException(string message) : base(message)
        {
        }
    }
}
