namespace QuaviTia.Common.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Marks a use-case query; the API modules register every class that implements it.
    /// </summary>
    public interface IBaseQuery
    {
    }
}
