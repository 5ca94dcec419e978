/*
 * Delegate type for handlers that receive one ICacheIdentifier argument.
 */
namespace SDK.DomainServices.Interfaces
{
    public delegate void CacheInvoked(ICacheIdentifier identifier);
}
