/*
 * Read-only view of the identifiers that the token service methods receive.
 */
namespace Common.Services.Interfaces.CloudId
{
    public interface ICloudIdContext
    {
        string Scope { get; }
        string UserId { get; }
        string Audience { get; }
        string ClientId { get; }
    }
}
