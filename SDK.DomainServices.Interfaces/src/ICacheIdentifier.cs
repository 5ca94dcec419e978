/*
 * Identifies a cached action by description and query id, with Equivalent deciding whether two
 * identifiers match.
 */
namespace SDK.DomainServices.Interfaces
{
    public interface ICacheIdentifier
    {
        string ActionDescription { get; set; }
        int QueryUid { get; set; }

        bool Equivalent(ICacheIdentifier cacheIdentifier);
    }
}
