// Stand-in for the Cloud ID sign-in (the identity provider's sign-in window and token service),
// which cannot be had here. It shows no window and checks no password: a sign-in for a client and
// user always opens a session in this process, whose access token can be renewed from its refresh
// token until the session is signed out. Tokens are opaque random strings that only this process
// knows.
using System;
using System.Collections.Generic;

namespace CloudId.SignIn
{
    public enum SignInOutcome
    {
        SignedIn,
        Cancelled,
        Failed
    }

    public class SignInSession
    {
        public string AccessToken { get; internal set; }
        public string RefreshToken { get; internal set; }
        /// <summary>The user id when it is an e-mail address, else null.</summary>
        public string Email { get; internal set; }
    }

    public class SignInResult
    {
        public SignInOutcome Outcome { get; internal set; }
        public SignInSession Session { get; internal set; }
        public string Message { get; internal set; }
    }

    public static class SignInClient
    {
        private static readonly object Lock = new object();
        // Refresh token -> client id and e-mail of the open session.
        private static readonly Dictionary<string, Tuple<string, string>> Sessions = new Dictionary<string, Tuple<string, string>>();

        /// <summary>
        /// Opens a session for the user on the client. A client id is required; scope and audience
        /// are accepted as given.
        /// </summary>
        public static SignInResult SignIn(string clientId, string scope, string audience, string userId)
        {
            if (clientId == null)
            {
                return new SignInResult { Outcome = SignInOutcome.Failed, Message = "No client id." };
            }

            var email = userId != null && userId.Contains("@") ? userId : null;
            var refreshToken = NewToken();
            lock (Lock)
            {
                Sessions[refreshToken] = Tuple.Create(clientId, email);
            }

            return new SignInResult
            {
                Outcome = SignInOutcome.SignedIn,
                Session = new SignInSession { AccessToken = NewToken(), RefreshToken = refreshToken, Email = email }
            };
        }

        /// <summary>
        /// A new access token for an open session of the same client; fails for a refresh token
        /// that was never issued or whose session was signed out.
        /// </summary>
        public static SignInResult Refresh(string clientId, string refreshToken)
        {
            Tuple<string, string> session;
            lock (Lock)
            {
                if (refreshToken == null || !Sessions.TryGetValue(refreshToken, out session) || session.Item1 != clientId)
                {
                    return new SignInResult { Outcome = SignInOutcome.Failed, Message = "The session has ended." };
                }
            }

            return new SignInResult
            {
                Outcome = SignInOutcome.SignedIn,
                Session = new SignInSession { AccessToken = NewToken(), RefreshToken = refreshToken, Email = session.Item2 }
            };
        }

        public static void SignOut(string refreshToken)
        {
            if (refreshToken == null)
            {
                return;
            }

            lock (Lock)
            {
                Sessions.Remove(refreshToken);
            }
        }

        private static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
