namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Writes projected entities through the repository of their entity type.
    /// </summary>
    public interface IUnitOfWork
    {
        object Add<T>(T businessObject) where T : IProjectedDomainEntity;

        void Update<T>(T businessObject) where T : IProjectedDomainEntity;

        void Delete<T>(T businessObject) where T : IProjectedDomainEntity;
    }
}
