/*
 * Chooses the scope of a cache flush, from Everything 0 to SingleEntity 3.
 */
namespace SDK.DomainServices.Interfaces
{
    public enum FlushType
    {
        Everything,
        GlobalEntities,
        LocalEntities,
        SingleEntity
    }
}
