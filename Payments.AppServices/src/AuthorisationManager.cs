using Common.Services.CloudID;
using Common.Services.Interfaces;
using Common.Services.Interfaces.CloudId;
using Payments.AppServices.Interfaces;

namespace Payments.AppServices
{
    // ReSharper disable once InconsistentNaming
    public class AuthorisationManager : IAuthorisationManager
    {
        // ServiceAgentSession hold one instance of IAuthorisationManager,
        // and the CloudId handle all tokens within the session, fetched by EiUserId.
        // Thus AccessToken can be static.
        private static string _accessToken;
        private readonly IServiceAgentConfig _config;
        private readonly IUserIdProvider _userIdProvider;

        public AuthorisationManager(IServiceAgentConfig config, IUserIdProvider userIdProvider)
        {
            _config = config;
            _userIdProvider = userIdProvider;
        }

        public void ClearAccessTokens()
        {
            CloudIdService.ClearAccessTokens(_config, UserId);
        }

        /// <summary>
        /// Clears any current authorisation state, forcing a re-authorisation on next request
        /// </summary>
        /// <returns>true if manager has detected a change, false otherwise</returns>
        public bool ClearAuthorisationManager()
        {
            // Clears the static token shared by every instance in the process, as well as the
            // cached CloudId tokens for this user.
            _accessToken = null;
            CloudIdService.ClearTokensThreadSafe(_config, UserId);
            return true;
        }

	    /// <summary>
	    /// Null when no provider was supplied.
	    /// </summary>
	    public string UserId => _userIdProvider?.UserId;

	    public string GetAccessToken()
        {
            ICloudIdResponse response = null;
            // Signs in only when no token is cached, so response stays null on cache hits and the
            // status check below applies only to a fresh sign-in.
            if (string.IsNullOrEmpty(_accessToken))
            {
                response = CloudIdService.LogInThreadSafe(_config, UserId, true);

                _accessToken = response?.Token;
            }

            // A missing token or a non-Valid sign-in clears the stored tokens before throwing, so
            // the next call signs in again.
            if (string.IsNullOrEmpty(_accessToken) || (response != null && response.Status != CloudIdValidationStatus.Valid))
            {
                _accessToken = null;
                CloudIdService.ClearTokensThreadSafe(_config, UserId);
                throw new AuthorisationException(AuthorisationException._DEFAULTMESSAGE);
            }

            // Returns the value in the form "Bearer <token>", ready to use as an Authorization
            // header.
            return $"Bearer {_accessToken}";
        }

        public bool IsAuthorised => !string.IsNullOrEmpty(_accessToken);
    }
}
