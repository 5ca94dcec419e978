/*
 * Keeps sign-in settings (scope, user id, audience, client id and domain) and uses them to drive
 * an OAuth client that gets an access token, reads profile claims and signs out. The helper's two
 * token stores are static, so every helper instance shares them, and each call files tokens under
 * the lower-cased user id. GenerateToken authorises and, if no result comes back, calls ClearToken
 * and tries once more. If a sign-in window was shown, it then logs out of the browser session, and
 * it maps any exception to a response status. Each call reads the context afresh, so settings must
 * be in place before a helper method runs.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Sage.CloudID.OAuthClient;
using Sage.CloudID.OAuthClient.Exceptions;
using Sage.CloudID.OAuthClient.Storage;
using Sage.CloudID.OAuthClient.WPF;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;
using QuaviTia.Payroll.UI.SolviVan.Classes;

namespace QuaviTia.Payroll.UI.SolviVan
{
    /// <summary>
    /// Plain holder of the OAuth settings; the constructor sets every string to empty rather than
    /// null.
    /// </summary>
    public class SolviVan : ISolviVan
    {
        public string Scope { get; set; }
        public string UserId { get; set; }
        public string Audience { get; set; }
        public string ClientId { get; set; }

        public SolviVan()
        {
            Scope = string.Empty;
            UserId = string.Empty;
            Audience = string.Empty;
            ClientId = string.Empty;
        }
    }

    /// <summary>
    /// A new context starts with an empty domain and its own SolviVan, so SolviVan is non-null
    /// unless a caller replaces it.
    /// </summary>
    public class SolviVanContext : ISolviVanContext
    {
        public string Domain { get; set; }
        public ISolviVan SolviVan { get; set; }

        public SolviVanContext()
        {
            Domain = string.Empty;
            SolviVan = new SolviVan();
        }
    }

    public class SolviVanHelper : ISolviVanHelper
    {
        /// <summary>
        /// Static, so tokens cached here are shared by every helper for the life of the process;
        /// ClearAccessTokens removes them by client id, scope, audience and user id.
        /// </summary>
        private static InMemoryOAuthAccessTokenStorage _accessTokenStorage = new InMemoryOAuthAccessTokenStorage();
        /// <summary>
        /// Also static and shared across helpers, and cleared under the same four keys as the
        /// access-token store.
        /// </summary>
        private static PersistentOAuthRefreshTokenStorage _refreshTokenStorage = new PersistentOAuthRefreshTokenStorage();
        private readonly ISolviVanContext _solviVanContext;
        public SolviVanHelper(ISolviVanContext solviVanContext)
        {
            _solviVanContext = solviVanContext;
        }

        /// <summary>
        /// Returns an object whose fields stay null when a claim is absent or when any step throws,
        /// since the catch below discards the exception.
        /// </summary>
        public async Task<ISolviVanUserInfo> GetCurrentUserInfoAsync()
        {
            var userInfoResult = new SolviVanUserInfo();

            var oauth = new OAuth(null, _accessTokenStorage, _refreshTokenStorage);
            var oauthOptions = new OAuthOptions() { StoragePartition = _solviVanContext.SolviVan?.UserId?.ToLower() };
            var auth0Factory = new Auth0WPFClientFactory(_solviVanContext.Domain,
                _solviVanContext.SolviVan?.ClientId,
                _solviVanContext.SolviVan?.Scope);

            var cancellationTokenSource = new CancellationTokenSource();
            try
            {
                // If AuthoriseAsync returns null, reading result.AccessToken on the next line
                // throws and the method returns the empty object.
                var result = await oauth.AuthoriseAsync(auth0Factory, _solviVanContext.SolviVan?.Audience, oauthOptions, cancellationTokenSource.Token);
                var userInfo = await oauth.GetUserInfoAsync(auth0Factory, result.AccessToken, cancellationTokenSource.Token);

                if (userInfo != null && userInfo.Claims != null && userInfo.Claims.Any())
                {
                    // Types are compared ignoring case, so "Email" also matches; if several claims
                    // match, the first one wins. The three names are the standard OpenID Connect
                    // profile claims.
                    var emailClaim = userInfo.Claims.FirstOrDefault(e => string.Compare(e.Type, "email", StringComparison.OrdinalIgnoreCase) == 0);
                    if (emailClaim != null)
                    {
                        userInfoResult.Email = emailClaim.Value;
                    }

                    var firstNameClaim = userInfo.Claims.FirstOrDefault(e => string.Compare(e.Type, "given_name", StringComparison.OrdinalIgnoreCase) == 0);
                    if (firstNameClaim != null)
                    {
                        userInfoResult.FirstName = firstNameClaim.Value;
                    }

                    var lastNameClaim = userInfo.Claims.FirstOrDefault(e => string.Compare(e.Type, "family_name", StringComparison.OrdinalIgnoreCase) == 0);
                    if (lastNameClaim != null)
                    {
                        userInfoResult.LastName = lastNameClaim.Value;
                    }
                }
            }
            catch (Exception)
            {
            }

            return userInfoResult;
        }

        /// <summary>
        /// Both flags go straight into OAuthOptions and default to false.
        /// </summary>
        public async Task<ISolviVanResponse> GenerateToken(bool suppressUserInteraction = false, bool forceUserInteraction = false)
        {
            ISolviVanResponse response = null;
            var oauth = new OAuth(null, _accessTokenStorage, _refreshTokenStorage);
            // SolviVan is read here without ?. and before the try, so a null SolviVan throws to
            // the caller instead of becoming an error response.
            var oauthOptions = new OAuthOptions() {
                StoragePartition = _solviVanContext.SolviVan.UserId?.ToLower(),
                SupressUserInteraction = suppressUserInteraction,
                ForceUserInteraction = forceUserInteraction
            };

            // Set only by the callback below when the browser asks for its window, so later code
            // can tell whether the user was shown a sign-in window.
            bool windowShown = false;

            Func<Window> createWindowCallback = () => {
                windowShown = true;
                return new Window
                {
                    Name = "WebAuthentication",
                    Title = "Sign in with SolviVan",
                    Width = 1024,
                    Height = 768
                };
            };

            var signInBrowser = new SignInWebBrowserChromium(createWindowCallback, true);
            var auth0Factory = new Auth0WPFClientFactory(_solviVanContext.Domain, 
                                                         _solviVanContext.SolviVan.ClientId, 
                                                         _solviVanContext.SolviVan.Scope, 
                                                         signInBrowser);



            var cancellationTokenSource = new CancellationTokenSource();
            try
            {
                var result = await oauth.AuthoriseAsync(auth0Factory, _solviVanContext.SolviVan.Audience, oauthOptions, cancellationTokenSource.Token);

                // Retries exactly once. The factory is rebuilt with the same sign-in browser, so
                // windowShown reflects a window from either attempt. ClearToken uses its own
                // sign-out browser and does not touch this flag.
                if (result == null)
                {
                    //SOLVIVAN Access Token has most likely expired, we need to clear
                    //the stored access token, and retry.
                    await ClearToken();
                    auth0Factory = new Auth0WPFClientFactory(_solviVanContext.Domain, _solviVanContext.SolviVan.ClientId, _solviVanContext.SolviVan.Scope, signInBrowser);
                    result = await oauth.AuthoriseAsync(auth0Factory, _solviVanContext.SolviVan.Audience, oauthOptions, cancellationTokenSource.Token);
                }

                // Both a null result and a result without an access token give Error with an empty
                // Token and no AdditionalInfo.
                if(result?.AccessToken == null)
                {
                    response = new SolviVanResponse
                    {
                        Status = SolviVanStatus.Error,
                        Token = string.Empty
                    };
                }
                else
                {
                    // After an interactive sign-in, the browser session is logged out through a
                    // minimized sign-out browser. The token already obtained is still returned
                    // below.
                    if (windowShown)
                    {
                        var signOutBrowser = new SignOutWebBrowserChromium(WindowState.Minimized);

                        auth0Factory = new Auth0WPFClientFactory(_solviVanContext.Domain, _solviVanContext.SolviVan.ClientId, _solviVanContext.SolviVan.Scope,signOutBrowser);

                        await oauth.LogoutAsync(auth0Factory);
                    }

                    // AdditionalInfo carries the expiry as text, e.g. "Token Expiry = " followed
                    // by the expiry value.
                    response = new SolviVanResponse
                    {
                        Status = SolviVanStatus.OK,
                        AdditionalInfo = $"Token Expiry = {result.AccessToken.Expiry}",
                        Token = result.AccessToken.RawToken.FromSecureString()
                    };
                }
            }
            catch (Exception x)
            {
                // The response is mapped first, so it exists even if clearing fails; any error
                // from ClearToken is discarded and the mapped response is returned.
                response = HandleExceptions(x);
                try
                {
                    await ClearToken();
                }
                catch (Exception) 
                { 
                }
            }
            finally
            {
                // Nothing cancels this token earlier; cancelling here, before disposal, signals
                // any operation still holding it.
                if (cancellationTokenSource != null)
                {
                    cancellationTokenSource.Cancel();
                    cancellationTokenSource.Dispose();
                    cancellationTokenSource = null;
                }
            }
          
            return response;
        }

        /// <summary>
        /// Logs out through a minimized browser, then in finally wipes both token stores even if
        /// logout throws. A logout exception still reaches the caller, and GenerateToken's catch
        /// blocks absorb it.
        /// </summary>
        public async Task ClearToken()
        {
            var oauth = new OAuth(null, _accessTokenStorage, _refreshTokenStorage);


            var browser = new SignOutWebBrowserChromium(WindowState.Minimized);

            var auth0Factory = new Auth0WPFClientFactory(_solviVanContext.Domain, _solviVanContext.SolviVan.ClientId, _solviVanContext.SolviVan.Scope,browser);

            var cancellationTokenSource = new CancellationTokenSource();
            try
            {
                await oauth.LogoutAsync(auth0Factory, false, cancellationTokenSource.Token);
            }
            finally
            {
                ClearAccessTokens();

                if (cancellationTokenSource != null)
                {
                    cancellationTokenSource.Cancel();
                    cancellationTokenSource.Dispose();
                    cancellationTokenSource = null;
                }
            }
        }

        /// <summary>
        /// Uses the same lower-casing as StoragePartition, so the user id matches the key the
        /// tokens were stored under.
        /// </summary>
        private void ClearAccessTokens()
        {
            var userId = _solviVanContext.SolviVan.UserId?.ToLower();

            //Clear down of access tokens
            _accessTokenStorage.Clear(_solviVanContext.SolviVan.ClientId,
                                                          _solviVanContext.SolviVan.Scope,
                                                          _solviVanContext.SolviVan.Audience,
                                                          userId);

            //Clear down of refresh tokens
            _refreshTokenStorage.Clear(_solviVanContext.SolviVan.ClientId,
                                                           _solviVanContext.SolviVan.Scope,
                                                           _solviVanContext.SolviVan.Audience,
                                                           userId);
        }


        /// <summary>
        /// Every outcome gets the same MessageTitle, cancellation included. Cases are tested top to
        /// bottom, so any type deriving from OAuthException must stay above that case to keep its
        /// own status; any other exception falls to default as Failed.
        /// </summary>
        private ISolviVanResponse HandleExceptions(Exception exception) 
        {
            var solviVanResponse = new SolviVanResponse() { MessageTitle = "There was an error connecting to your account." };

            switch (exception)
            {
                case OAuthCancelledException ex:
                    // CancelledByUser separates a user's cancel (UserCancelled) from any other
                    // cancellation (SystemCancelled).
                    solviVanResponse.Status = ex.CancelledByUser ? SolviVanStatus.UserCancelled : SolviVanStatus.SystemCancelled;
                    solviVanResponse.AdditionalInfo = ex.CancelledByUser ? "Authorisation request cancelled by user" : "Authorisation request cancelled";
                    break;
                case OAuthArgumentException ex:
                    solviVanResponse.Status = SolviVanStatus.Error;
                    solviVanResponse.AdditionalInfo = $"Error Code - 116: Invalid argument(s)";
                    break;
                case OAuthCloudIDWebException ex:
                    
                    solviVanResponse.AdditionalInfo = $"Error Code - 117: Sage account error";
                
                    //Exceeded maximum number of attempts
                    if(string.Compare(ex.Message, "access_denied", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        solviVanResponse.AdditionalInfo = $"You have exceeded the maximum number of login attempts. Please try again.";
                    }
                    solviVanResponse.Status = SolviVanStatus.Error;
                    break;
                // Any other OAuthException gives Failed, which is kept apart from the Error status
                // used for argument and web errors.
                case OAuthException ex:
                    solviVanResponse.Status = SolviVanStatus.Failed;
                    solviVanResponse.AdditionalInfo = $"Error Code - 118: Something went wrong";
                    break;
                default:
                    solviVanResponse.Status = SolviVanStatus.Failed;
                    solviVanResponse.AdditionalInfo = "Error Code - 119: An error occurred";
                    break;
            }

            return solviVanResponse;
        }
    }
}
