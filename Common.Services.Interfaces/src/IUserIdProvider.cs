/*
 * Exposes a settable user identifier, like the UserId that a cloud ID context carries.
 */
namespace Common.Services.Interfaces
{
    public interface IUserIdProvider
    {
        string UserId { get; set; }
    }
}
