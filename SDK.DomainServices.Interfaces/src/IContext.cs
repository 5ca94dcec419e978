/*
 * Carries the caller's token and hands out the repository for an entity type.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    public interface IContext
    {
        IToken Token { get; set; }

        IBaseRepository GetRepository(System.Type entityType);
    }
}
