namespace QuaviTia.Common.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Marks a use-case command; the API modules register every class that implements it.
    /// </summary>
    public interface IBaseCommand
    {
    }
}
