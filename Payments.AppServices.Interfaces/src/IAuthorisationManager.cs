#region

using Payments.AppServices.Interfaces;

#endregion

namespace Payments.AppServices.Interfaces
{
    public interface IAuthorisationManager
    {
        /// <summary>
        ///     Gets the current access token for an Authorised Bank & Dataset
        /// </summary>
        /// <returns></returns>
        /// <remarks>Please note that this method will return null if the user is Unauthorised.</remarks>
        string GetAccessToken();

        /// <summary>
        /// False when GetAccessToken would return null.
        /// </summary>
        bool IsAuthorised { get; }

        bool ClearAuthorisationManager();

        void ClearAccessTokens();
    }
}
