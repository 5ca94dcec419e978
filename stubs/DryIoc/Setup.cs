// Stand-in for the DryIoc package (not served here): per-registration settings.
namespace DryIoc
{
    /// <summary>Settings of one registration.</summary>
    public sealed class Setup
    {
        public static readonly Setup Default = new Setup(false, false);

        /// <summary>
        /// The registration decorates the service of the same type: the decorator's constructor
        /// parameter of that type receives the undecorated service, and resolves give the decorator.
        /// </summary>
        public static readonly Setup Decorator = new Setup(true, false);

        private Setup(bool isDecorator, bool allowDisposableTransient)
        {
            IsDecorator = isDecorator;
            AllowDisposableTransient = allowDisposableTransient;
        }

        public bool IsDecorator { get; }

        /// <summary>
        /// A disposable transient that the caller disposes itself: the container does not track it
        /// even when the rules track disposable transients.
        /// </summary>
        public bool AllowDisposableTransient { get; }

        public static Setup With(bool allowDisposableTransient = false) => new Setup(false, allowDisposableTransient);
    }
}
