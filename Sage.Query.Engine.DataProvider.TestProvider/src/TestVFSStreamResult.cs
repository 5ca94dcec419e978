/*
 * Packages a stream, the IVFSProvider that sent it and a callback as an IVFSStreamResult. Each
 * property returns its constructor argument unchanged, and none of the arguments are checked for
 * null.
 */
using System;
using Sage.Reporting.Services.VFS;
using System.IO;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
    public class TestVFSStreamResult : IVFSStreamResult
    {
        private Stream _stream;
        private IVFSProvider _sender;
        private AsyncCallback _callback;

        public TestVFSStreamResult(Stream stream, IVFSProvider sender, AsyncCallback callback)
        {
            _sender = sender;
            _stream = stream;
            _callback = callback;
        }

        #region IVFSStreamResult Members

        public IVFSProvider Sender
        {
            get { return _sender; }
        }

        public Stream Stream
        {
            get { return _stream; }
        }

        public AsyncCallback Callback
        {
            get { return _callback; }
        }

        #endregion
    }
}
