/*
 * Delegate type for handlers that receive a FlushType value and an int count.
 */
namespace SDK.DomainServices.Interfaces
{
    public delegate void CacheFlushed(FlushType flushType, int count);
}
