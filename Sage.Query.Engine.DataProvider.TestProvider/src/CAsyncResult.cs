/*
 * Holds the state, completion flag and callback of a VFS listing that has already finished by the
 * time its Begin method returns. TestVFSDirectory wraps a TestVFSListResult in one, passes it
 * straight to the callback, and EndGetFiles reads Callback back from it.
 */
using System;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
    public class CAsyncResult : IAsyncResult
    {
        private object _state;
        private bool _IsCompleted;
        private AsyncCallback _callback;

        public CAsyncResult(object state, AsyncCallback callback, bool completed)
        {
            _state = state;
            _IsCompleted = completed;
            _callback = callback;
        }
        #region IAsyncResult Members

        public object AsyncState
        {
            get { return _state; }
            set { _state = value; }
        }

        public System.Threading.WaitHandle AsyncWaitHandle
        {
            // Callers can't block on this result; they must read IsCompleted or AsyncState
            // instead.
            get { throw new NotSupportedException(); }
        }

        public bool CompletedSynchronously
        {
            get { throw new NotSupportedException(); }
        }

        public bool IsCompleted
        {
            get { return _IsCompleted; }
            set { _IsCompleted = value; }
        }

        public AsyncCallback Callback
        {
            get { return _callback; }
        }

        #endregion
    }
}
