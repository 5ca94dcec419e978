namespace SDK.ExternalServices.Interfaces
{
    /// <summary>
    /// Hands app services the query services that live outside the SDK (reporting and the like),
    /// looked up by the service's interface type.
    /// </summary>
    public interface IExternalServiceProvider
    {
        T GetQueryService<T>() where T : class, IQueryService;
    }

    /// <summary>
    /// A service that IExternalServiceProvider can hand out.
    /// </summary>
    public interface IQueryService
    {
    }
}
