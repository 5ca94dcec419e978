/*
 * Carries the objects that a TestVFSDirectory listing found, together with the directory that
 * produced them; the directory passes it to its callback as the AsyncState of a CAsyncResult.
 */
using System.Collections.Generic;
using Sage.Reporting.Services.VFS;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
    public class TestVFSListResult : IVFSEnumerableResult
    {
        private List<IVFSObject> _blobList;
        private IVFSDirectory _sender;

        public TestVFSListResult(List<IVFSObject> blobList, IVFSDirectory sender)
        {
            _sender = sender;
            _blobList = blobList;
        }

        #region IVFSEnumerableResult Members

        public IEnumerable<IVFSObject> Results
        {
            // Callers see any later changes to the list passed in.
            get { return _blobList; }
        }

        public IVFSDirectory Sender
        {
            get { return _sender; }
        }

        #endregion
    }
}
