/*
 * Outcomes of a SolviVan operation; Unknown is zero, so an unset status field reads as Unknown.
 */
namespace Common.Services.Interfaces
{
    public enum SolviVanStatus
    {
        Unknown = 0,
        Succeeded = 1,
        Failed = 2,
        UserCancelled = 3,
        ResetPassword = 4,
        Signup = 5,
        Exception = 6
    }
}
