namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Reaches the entities related to one projected entity (its employee, scheme, history...).
    /// Each area declares its own navigation interfaces on this one.
    /// </summary>
    public interface INavigation
    {
    }

    /// <summary>
    /// Data access that an area's domain services are given instead of the context itself.
    /// </summary>
    public interface IDataProxy
    {
    }

    /// <summary>
    /// The data access behind a navigation.
    /// </summary>
    public interface INavigationDataProxy : IDataProxy
    {
    }

    /// <summary>
    /// Extra data a projected entity hands to validation (see IProjectedDomainEntity).
    /// </summary>
    public interface IValidationData
    {
    }
}
