namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    /// <summary>
    /// A provider interface that implements Save and Retrieve of a key from an application context.
    /// Application can define its own pair of Save and Retrieve methods.
    /// </summary>
    public interface IKeyStorageWithContext
    {
        /// <summary>
        /// The context is handed back unchanged on reads, so an implementation can key storage by
        /// it.
        /// </summary>
        void WriteKey(object context, string key);

        string ReadKey(object context);
    }

}
