using System;

namespace Common.UI.Helpers
{
    /// <summary>
    /// An async property whose operation takes no arguments, so only the no-argument Start is
    /// meaningful.
    /// </summary>
    public class AsyncProperty<TR> : AsyncProperty<object, TR>
    {
        public AsyncProperty(Func<TR> operation, Action<CallbackArgs<TR>> callback = null)
            : base(operation, callback)
        {
        }

        /// <summary>A property that has no value yet (the type's default), for bindings with nothing assigned.</summary>
        public static AsyncProperty<TR> Default { get; } = new AsyncProperty<TR>(() => default(TR));
    }
}
