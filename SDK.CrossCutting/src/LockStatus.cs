/*
 * Lock state values; Unlocked is an alias with NotLocked's value of 1.
 */
namespace SDK.CrossCutting
{
    public enum LockStatus
    {
        Locked = 0,
        NotLocked = 1,
        Unlocked = NotLocked
    }
}
