namespace PensionProviders.AppServices.Persistence
{
    /// <summary>
    /// A data proxy over the pension providers database: its queries run on the repository's
    /// connection.
    /// </summary>
    internal abstract class BaseDataProxy
    {
        protected BaseDataProxy(SQLiteRepository repository)
        {
            Repository = repository;
        }

        protected SQLiteRepository Repository { get; private set; }
    }
}
