/*
 * Fetches a cloud ID token for a context, or clears it, asynchronously.
 */
using System.Threading.Tasks;

namespace Common.Services.Interfaces.CloudId
{
    public interface ICloudIdService
    {
        Task<ICloudIdResponse> GetCloudIdToken(ICloudIdContext context);
        Task ClearToken(ICloudIdContext context);
    }
}
