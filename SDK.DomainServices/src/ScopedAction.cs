/*
 * Runs begin(value) when constructed and end(value) when disposed, for use in a using block. The
 * finalizer also calls end if Dispose is never called.
 */
using System;

namespace SDK.DomainServices
{
    public class ScopedAction<T> : IDisposable
    {
        private T _value;
        private Action<T> _end;

        public ScopedAction( T value, Action<T> begin, Action<T> end )
        {
            _value = value;
            begin( value );
            _end = end;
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

        private void Dispose( bool disposing )
        {
            // If begin threw inside the constructor, _end is still null but the finalizer can
            // still run. This check skips end in that case.
            if ( _end != null ) _end( _value );
        }
    }
}
