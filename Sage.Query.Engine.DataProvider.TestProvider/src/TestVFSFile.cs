/*
 * Represents one file in the test VFS. Name and Path come from the string given to the
 * constructor, and FullPath is built from the owning directory's VFS path.
 */
using Sage.Reporting.Services.VFS;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
    public class TestVFSFile : IVFSFile
    {
        private IVFSDirectory _directory;
        #region IVFSObject Members

        string IVFSObject.Name
        {
            get { return System.IO.Path.GetFileName(_fullPath); }
        }
        string IVFSObject.Path
        {
            get { return _fullPath; }
        }

        #endregion

        private string _fullPath = string.Empty;

        public TestVFSFile(string s, IVFSDirectory d)
        {
            _fullPath = s;
            _directory = d;
        }

        #region IVFSFile Members

        string IVFSFile.FullPath
        {
            // For example, directory Path "/Reports" and file "a.rpt" give "/Reports/a.rpt";
            // GetFileName drops any folder part of the stored string.
            get { return _directory.Path + "/" + System.IO.Path.GetFileName(_fullPath); }
        }

        IVFSDirectory IVFSFile.Directory
        {
            get { return _directory; }
        }

        #endregion
    }
}
