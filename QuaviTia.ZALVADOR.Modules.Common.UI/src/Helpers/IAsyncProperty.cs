namespace Common.UI.Helpers
{
    /// <summary>
    /// Async Properties, typically used in MVVM
    /// </summary>
    /// <typeparam name="TR">The type of the value.</typeparam>
    public interface IAsyncProperty<TR>
    {
        /// <summary>
        /// Gets a value indicating whether the async call is loading
        /// </summary>
        bool IsLoading { get; }

        /// <summary>
        /// Gets a value indicating whether the async call result is set
        /// </summary>
        bool HasValue { get; }

        /// <summary>
        /// Gets The value from the async call
        /// </summary>
        TR Value { get; }
    }
}
