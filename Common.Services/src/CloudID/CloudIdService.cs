namespace Common.Services.CloudID
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows;
    using global::CloudId.SignIn;
    using Interfaces;
    using Interfaces.CloudId;

    /// <summary>
    /// Signs the user in through Cloud ID and keeps the tokens of each sign-in context (scope,
    /// audience, client and user), so later calls for the same context reuse the access token
    /// without signing in again. Clearing the access token alone lets the next log-in renew it
    /// from the refresh token; clearing the tokens ends the session.
    /// </summary>
    public class CloudIdService : ICloudIdService
    {
        private static readonly object Lock = new object();
        private static readonly Dictionary<string, StoredTokens> Tokens = new Dictionary<string, StoredTokens>();

        private class StoredTokens
        {
            public string AccessToken;
            public string RefreshToken;
            public string Email;
        }

        #region Log in
        /// <summary>
        /// With forceSignIn set the stored tokens are dropped first, so the user signs in again.
        /// A silent log-in only reuses or renews stored tokens and never asks the user to sign in.
        /// </summary>
        public static ICloudIdResponse LogInThreadSafe(string scope, string audience, string clientId, string userId, bool forceSignIn, bool silent)
        {
            lock (Lock)
            {
                return LogIn(scope, audience, clientId, userId, forceSignIn, !silent);
            }
        }

        public static ICloudIdResponse LogInThreadSafe(IServiceAgentConfig config, string userId, bool allowSignIn)
        {
            lock (Lock)
            {
                return LogIn(config.Scope, config.Audience, config.ClientId, userId, false, allowSignIn);
            }
        }

        private static ICloudIdResponse LogIn(string scope, string audience, string clientId, string userId, bool forceSignIn, bool allowSignIn)
        {
            var key = Key(scope, audience, clientId, userId);
            StoredTokens stored;
            Tokens.TryGetValue(key, out stored);

            if (forceSignIn && stored != null)
            {
                SignInClient.SignOut(stored.RefreshToken);
                Tokens.Remove(key);
                stored = null;
            }

            if (!string.IsNullOrEmpty(stored?.AccessToken))
            {
                return new CloudIdResponse { Status = CloudIdStatus.Succeeded, Token = stored.AccessToken };
            }

            try
            {
                // A stored refresh token renews the access token without a new sign-in; when the
                // session has ended the user signs in again.
                SignInResult result = null;
                if (stored?.RefreshToken != null)
                {
                    result = SignInClient.Refresh(clientId, stored.RefreshToken);
                }

                if (result == null || result.Outcome != SignInOutcome.SignedIn)
                {
                    if (!allowSignIn)
                    {
                        return new CloudIdResponse { Status = CloudIdStatus.Failed, MessageTitle = "Not signed in to Cloud ID." };
                    }

                    result = SignInClient.SignIn(clientId, scope, audience, userId);
                }

                switch (result.Outcome)
                {
                    case SignInOutcome.SignedIn:
                        Tokens[key] = new StoredTokens
                        {
                            AccessToken = result.Session.AccessToken,
                            RefreshToken = result.Session.RefreshToken,
                            Email = result.Session.Email
                        };
                        return new CloudIdResponse { Status = CloudIdStatus.Succeeded, Token = result.Session.AccessToken };
                    case SignInOutcome.Cancelled:
                        Tokens.Remove(key);
                        return new CloudIdResponse { Status = CloudIdStatus.UserCancelled, MessageTitle = "Sign in was cancelled.", AdditionalInfo = result.Message };
                    default:
                        Tokens.Remove(key);
                        return new CloudIdResponse { Status = CloudIdStatus.Failed, MessageTitle = "Unable to sign in to Cloud ID.", AdditionalInfo = result.Message };
                }
            }
            catch (Exception e)
            {
                return new CloudIdResponse { Status = CloudIdStatus.Exception, MessageTitle = "Unable to sign in to Cloud ID.", AdditionalInfo = e.Message };
            }
        }

        /// <summary>
        /// The owner window would parent the sign-in window; the sign-in runs off the calling
        /// thread.
        /// </summary>
        public static Task<ICloudIdResponse> GetCloudIdToken(ICloudIdContext context, Window owner, bool allowSignIn = true, bool forceSignIn = false, string loginHint = null)
        {
            return Task.Run(() => LogInThreadSafe(context.Scope, context.Audience, context.ClientId, context.UserId, forceSignIn, !allowSignIn));
        }

        /// <summary>
        /// The e-mail address of the user signed in for the context, or null when nobody is.
        /// </summary>
        public static Task<string> GetCurrentUserEmail(ICloudIdContext context)
        {
            return Task.Run(() =>
            {
                lock (Lock)
                {
                    StoredTokens stored;
                    return Tokens.TryGetValue(Key(context.Scope, context.Audience, context.ClientId, context.UserId), out stored) ? stored.Email : null;
                }
            });
        }
        #endregion

        #region Clear
        /// <summary>
        /// Ends the session: both tokens go, so the next log-in signs in again.
        /// </summary>
        public static void ClearTokensThreadSafe(string scope, string audience, string clientId, string userId)
        {
            lock (Lock)
            {
                var key = Key(scope, audience, clientId, userId);
                StoredTokens stored;
                if (Tokens.TryGetValue(key, out stored))
                {
                    SignInClient.SignOut(stored.RefreshToken);
                    Tokens.Remove(key);
                }
            }
        }

        public static void ClearTokensThreadSafe(IServiceAgentConfig config, string userId)
        {
            ClearTokensThreadSafe(config.Scope, config.Audience, config.ClientId, userId);
        }

        /// <summary>
        /// Drops only the access token; the refresh token stays, so the next log-in renews it.
        /// </summary>
        public static void ClearAccessTokens(IServiceAgentConfig config, string userId)
        {
            lock (Lock)
            {
                StoredTokens stored;
                if (Tokens.TryGetValue(Key(config.Scope, config.Audience, config.ClientId, userId), out stored))
                {
                    stored.AccessToken = null;
                }
            }
        }

        public static Task ClearToken(ICloudIdContext context)
        {
            return Task.Run(() => ClearTokensThreadSafe(context.Scope, context.Audience, context.ClientId, context.UserId));
        }
        #endregion

        #region ICloudIdService
        Task<ICloudIdResponse> ICloudIdService.GetCloudIdToken(ICloudIdContext context)
        {
            return GetCloudIdToken(context, null);
        }

        Task ICloudIdService.ClearToken(ICloudIdContext context)
        {
            return ClearToken(context);
        }
        #endregion

        private static string Key(string scope, string audience, string clientId, string userId)
        {
            return string.Join("\n", scope ?? string.Empty, audience ?? string.Empty, clientId ?? string.Empty, userId ?? string.Empty);
        }
    }
}
