/*
 * Attaches a navigation object to a projected domain entity.
 */
namespace SDK.DomainServices.Interfaces
{
    public interface INavigationFactory
    {
        void AttachNavigation(IProjectedDomainEntity projectedEntity);
    }
}
