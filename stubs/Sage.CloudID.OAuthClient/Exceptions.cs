// Stand-in for the Cloud ID OAuth client library's exceptions (see OAuth.cs).
using System;

namespace Sage.CloudID.OAuthClient.Exceptions
{
    public class OAuthException : Exception
    {
        public OAuthException(string message) : base(message)
        {
        }
    }

    public class OAuthArgumentException : OAuthException
    {
        public OAuthArgumentException(string message) : base(message)
        {
        }
    }

    /// <summary>An error the sign-in service answered with; the message is its error code.</summary>
    public class OAuthCloudIDWebException : OAuthException
    {
        public OAuthCloudIDWebException(string message) : base(message)
        {
        }
    }

    public class OAuthCancelledException : OAuthException
    {
        public OAuthCancelledException(bool cancelledByUser)
            : base(cancelledByUser ? "Cancelled by the user." : "Cancelled.")
        {
            CancelledByUser = cancelledByUser;
        }

        public bool CancelledByUser { get; }
    }
}
