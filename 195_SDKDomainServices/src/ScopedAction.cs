using System;

namespace SDK.DomainServices
{
    /// <summary>
    /// Runs one action on a value when built and a second action on the same value when disposed.
    /// </summary>
    public class ScopedAction<T> : IDisposable
    {
        private T _t;
        private Action<T> _b;

        public ScopedAction( T t, Action<T> a, Action<T> b )
        {
            _t = t;
            // The first action runs before the second is stored, so if it throws, no object is
            // returned and nothing is undone.
            a( t );
            _b = b;
        }

        ~ScopedAction()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Runs the second action on every call, with no guard against running twice, including
        /// from the finalizer when Dispose was never called.
        /// </summary>
        private void Dispose( bool disposing )
        {
            if ( _b != null ) _b( _t );
        }
    }
}
