/*
 * Forwards Cloud ID login and token clearing for a context to the static thread-safe
 * CloudIdService calls; a null context passes null for scope, audience, client and user.
 */
using Common.Services.CloudID;
using Common.Services.Interfaces.CloudId;

namespace QuaviTia.Payroll.UI.Module
{
    internal class CloudIdServiceWrapper : ICloudIdServiceWrapper
    {
        public ICloudIdResponse CloudIdLogin(CloudIdContext context)
        {
            return CloudIdService.LogInThreadSafe(context?.Scope, context?.Audience, context?.ClientId, context?.UserId, false, false);
        }

        public void ClearCloudIdToken(CloudIdContext context)
        {
            CloudIdService.ClearTokensThreadSafe(context?.Scope, context?.Audience, context?.ClientId, context?.UserId);
        }
    }
}
