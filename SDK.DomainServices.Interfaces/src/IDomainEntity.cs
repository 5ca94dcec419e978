namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// One row of a company database table or view, as the persistence layer reads and writes it.
    /// Projections are built from it by an IProjectionMapping.
    /// </summary>
    public interface IDomainEntity : IBaseDomainEntity
    {
    }
}
