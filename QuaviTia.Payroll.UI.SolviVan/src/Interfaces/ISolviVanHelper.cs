using System.Threading.Tasks;

namespace QuaviTia.Payroll.UI.SolviVan.Interfaces
{
    /// <summary>
    /// Signs the user in and out and reads who is signed in.
    /// </summary>
    public interface ISolviVanHelper
    {
        Task<ISolviVanUserInfo> GetCurrentUserInfoAsync();

        Task<ISolviVanResponse> GenerateToken(bool suppressUserInteraction = false, bool forceUserInteraction = false);

        Task ClearToken();
    }
}
