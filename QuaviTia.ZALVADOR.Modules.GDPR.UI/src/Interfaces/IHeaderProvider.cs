namespace GDPR.UI.Interfaces
{
    /// <summary>
    /// Some ViewModel implement this interface to provide a new Header
    /// </summary>
    public interface IHeaderProvider
    {
        /// <summary>
        /// A view model exposes its own header here. It only needs a getter.
        /// </summary>
        string Header { get; }
    }
}
