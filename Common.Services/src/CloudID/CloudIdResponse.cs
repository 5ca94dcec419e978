/*
 * Holds one Cloud ID log-in outcome: a status, the access token on success, or failure text.
 */
namespace Common.Services.CloudID
{
    using Interfaces.CloudId;

    public class CloudIdResponse : ICloudIdResponse
    {
        public string MessageTitle { get; set; }
        public string AdditionalInfo { get; set; }
        public CloudIdStatus Status { get; set; }
        public string Token { get; set; }
    }
}
