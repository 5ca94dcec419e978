// Stand-in for the Cloud ID OAuth client library (Sage.CloudID.OAuthClient, the maker's own, not
// served here): authorising a client for an audience, reading the signed-in user's claims and
// signing out. The sign-in itself is the plain Cloud ID stand-in (stubs/CloudId.SignIn): no
// window and no password check; a sign-in opens a session in this process whose access token is
// kept in the access-token storage and renewed from the refresh token until sign-out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using CloudId.SignIn;
using Sage.CloudID.OAuthClient.Exceptions;
using Sage.CloudID.OAuthClient.Storage;
using Sage.CloudID.OAuthClient.WPF;

namespace Sage.CloudID.OAuthClient
{
    public class OAuthOptions
    {
        /// <summary>The partition (user) under which the tokens are stored.</summary>
        public string StoragePartition { get; set; }

        /// <summary>Only stored or renewed tokens are used; no sign-in is started.</summary>
        public bool SupressUserInteraction { get; set; }

        /// <summary>Stored tokens are not used; the user signs in again.</summary>
        public bool ForceUserInteraction { get; set; }
    }

    public class AccessToken
    {
        public SecureString RawToken { get; internal set; }

        /// <summary>The stand-in's tokens do not expire by time, so this is null.</summary>
        public DateTimeOffset? Expiry { get; internal set; }
    }

    public class AuthorisationResult
    {
        public AccessToken AccessToken { get; internal set; }
    }

    public class UserInfo
    {
        public IEnumerable<Claim> Claims { get; internal set; }
    }

    public static class SecureStringExtensions
    {
        public static string FromSecureString(this SecureString value)
        {
            if (value == null)
            {
                return null;
            }
            var pointer = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        internal static SecureString ToSecureString(this string value)
        {
            var secure = new SecureString();
            foreach (var c in value ?? string.Empty)
            {
                secure.AppendChar(c);
            }
            secure.MakeReadOnly();
            return secure;
        }
    }

    public class OAuth
    {
        private readonly InMemoryOAuthAccessTokenStorage _accessTokenStorage;
        private readonly PersistentOAuthRefreshTokenStorage _refreshTokenStorage;

        /// <param name="configuration">Client configuration; the stand-in needs none.</param>
        public OAuth(object configuration, InMemoryOAuthAccessTokenStorage accessTokenStorage, PersistentOAuthRefreshTokenStorage refreshTokenStorage)
        {
            _accessTokenStorage = accessTokenStorage ?? new InMemoryOAuthAccessTokenStorage();
            _refreshTokenStorage = refreshTokenStorage ?? new PersistentOAuthRefreshTokenStorage();
        }

        /// <summary>
        /// The stored access token of the client, scope, audience and partition; else one renewed
        /// from the stored refresh token; else, unless user interaction is suppressed, a new
        /// sign-in. Null when interaction is suppressed and no session is open.
        /// </summary>
        public Task<AuthorisationResult> AuthoriseAsync(Auth0WPFClientFactory factory, string audience, OAuthOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (factory == null || string.IsNullOrEmpty(factory.Domain) || string.IsNullOrEmpty(factory.ClientId))
            {
                throw new OAuthArgumentException("A sign-in domain and client id are required.");
            }
            if (cancellationToken.IsCancellationRequested)
            {
                throw new OAuthCancelledException(false);
            }

            options = options ?? new OAuthOptions();
            var partition = options.StoragePartition;

            if (options.ForceUserInteraction)
            {
                SignOut(factory.ClientId, factory.Scope, audience, partition);
            }
            else
            {
                var stored = _accessTokenStorage.Get(factory.ClientId, factory.Scope, audience, partition);
                if (stored != null)
                {
                    return Task.FromResult(Result(stored));
                }

                var refreshToken = _refreshTokenStorage.Get(factory.ClientId, factory.Scope, audience, partition);
                if (refreshToken != null)
                {
                    var renewed = SignInClient.Refresh(factory.ClientId, refreshToken);
                    if (renewed.Outcome == SignInOutcome.SignedIn)
                    {
                        return Task.FromResult(Result(Store(factory, audience, partition, renewed.Session)));
                    }
                    _refreshTokenStorage.Clear(factory.ClientId, factory.Scope, audience, partition);
                }
            }

            if (options.SupressUserInteraction)
            {
                return Task.FromResult<AuthorisationResult>(null);
            }

            var signIn = SignInClient.SignIn(factory.ClientId, factory.Scope, audience, partition);
            switch (signIn.Outcome)
            {
                case SignInOutcome.SignedIn:
                    return Task.FromResult(Result(Store(factory, audience, partition, signIn.Session)));
                case SignInOutcome.Cancelled:
                    throw new OAuthCancelledException(true);
                default:
                    throw new OAuthCloudIDWebException(signIn.Message);
            }
        }

        /// <summary>The claims of the session the access token belongs to (its e-mail address, when the user id was one).</summary>
        public Task<UserInfo> GetUserInfoAsync(Auth0WPFClientFactory factory, AccessToken accessToken, CancellationToken cancellationToken = default(CancellationToken))
        {
            var stored = _accessTokenStorage.Find(accessToken?.RawToken.FromSecureString());
            if (stored == null)
            {
                throw new OAuthException("The access token is not known.");
            }

            var claims = new List<Claim>();
            if (stored.Email != null)
            {
                claims.Add(new Claim("email", stored.Email));
            }
            return Task.FromResult(new UserInfo { Claims = claims });
        }

        /// <summary>Ends the browser's sign-in session; the stored tokens stay unless the caller clears them.</summary>
        public Task LogoutAsync(Auth0WPFClientFactory factory, bool clearTokens = true, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (clearTokens && factory != null)
            {
                foreach (var entry in _accessTokenStorage.ForClient(factory.ClientId, factory.Scope))
                {
                    SignOut(factory.ClientId, factory.Scope, entry.Audience, entry.Partition);
                }
            }
            return Task.CompletedTask;
        }

        private void SignOut(string clientId, string scope, string audience, string partition)
        {
            SignInClient.SignOut(_refreshTokenStorage.Get(clientId, scope, audience, partition));
            _accessTokenStorage.Clear(clientId, scope, audience, partition);
            _refreshTokenStorage.Clear(clientId, scope, audience, partition);
        }

        private StoredAccessToken Store(Auth0WPFClientFactory factory, string audience, string partition, SignInSession session)
        {
            _refreshTokenStorage.Set(factory.ClientId, factory.Scope, audience, partition, session.RefreshToken);
            return _accessTokenStorage.Set(factory.ClientId, factory.Scope, audience, partition, session.AccessToken, session.Email);
        }

        private static AuthorisationResult Result(StoredAccessToken stored)
        {
            return new AuthorisationResult { AccessToken = new AccessToken { RawToken = stored.Token.ToSecureString() } };
        }
    }
}
