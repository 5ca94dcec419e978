/*
 * Result of a token request: its status, the token and two message strings.
 */
namespace Common.Services.Interfaces.CloudId
{
    public interface ICloudIdResponse
    {
        string MessageTitle { get; }
        string AdditionalInfo { get; }
        CloudIdStatus Status { get; }
        string Token { get; }
    }
}
