/*
 * Describes who holds a lock: a user name and a machine name.
 */
namespace SDK.CrossCutting
{
    public interface ILockOwnerInternal
    {
        string Username { get; set; }
        string MachineName { get; set; }
    }
}
