namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Anything held or handed on by the domain layer: entities, projections and their parts.
    /// </summary>
    public interface IEntity
    {
    }
}
