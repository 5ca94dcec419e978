using System;
using System.Collections.Generic;
using Sage.Reporting.Services.VFS;
using System.IO;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
    /// <summary>
    /// A directory in the test VFS, kept under both a "/"-separated VFS path and a local path below
    /// TestVFSProvider.Root.
    /// </summary>
    public class TestVFSDirectory : IVFSDirectory
    {
        private string _name = string.Empty;
        private string _path = string.Empty;
        private string _lpath = string.Empty;

        public TestVFSDirectory(string name, string path)
        {
            // The trailing backslash is trimmed first, so "C:\x\sub\" gives "sub" rather than an
            // empty name.
            _name = System.IO.Path.GetFileName(name.TrimEnd('\\'));
            _path = GetVFSName(path);
            _lpath = GetLocalFileSystemName(path);
        }

        #region IVFSDirectory Members

        /// <summary>
        /// Just sneaking this in - mimics LocalPath functionality of Azure blob
        /// </summary>
        public string LocalPath
        {
            get { return _lpath; }
        }

        void IVFSDirectory.BeginGetFiles(AsyncCallback callback)
        {
            List<IVFSObject> fileList = new List<IVFSObject>();

            // The listing happens synchronously, and the callback runs on the calling thread
            // before this method returns.
            foreach (string f in Directory.GetFiles(_lpath))
            {
                fileList.Add(new TestVFSFile(System.IO.Path.GetFileName(f), this));
            }

            CAsyncResult result =
                new CAsyncResult(new TestVFSListResult(fileList, this),
                callback, true);

            // Note that the call back is NOT KNOWN to this interface at all. 
            // It is a .net framework mandated responsibility to call it to fulfill asynchronous tasks
            callback(result);
        }

        void IVFSDirectory.BeginGetAllSubDirectories(AsyncCallback callback)
        {
            // this blob stuff is a real pain - there is no ordering..... so this implementation is a
            // bit thrown together.
            List<IVFSObject> fileList = new List<IVFSObject>();

            // An empty local path falls back to the local root, and Directory.GetDirectories runs
            // on _lpath. The Path this object reports does not change.
            if (_lpath == "")
                _lpath = TestVFSProvider.Root;
            foreach (string f in Directory.GetDirectories(_lpath))
            {
                fileList.Add(new TestVFSDirectory(System.IO.Path.GetFileName(f), f));
            }

            CAsyncResult result =
                new CAsyncResult(new TestVFSListResult(fileList, this),
                callback, true);

            // Note that the call back is NOT KNOWN to this interface at all. 
            // It is a .net framework mandated responsibility to call it to fulfill asynchronous tasks
            callback(result);
        }

        void IVFSDirectory.BeginGetDirectories(AsyncCallback callback)
        {
            // this blob stuff is a real pain - there is no ordering..... so this implementation is a
            // bit thrown together.
            List<IVFSObject> fileList = new List<IVFSObject>();

            foreach (string f in Directory.GetDirectories(_lpath))
            {
                fileList.Add(new TestVFSDirectory(System.IO.Path.GetFileName(f), f));
            }

            CAsyncResult result =
                new CAsyncResult(new TestVFSListResult(fileList, this),
                callback, true);

            // Note that the call back is NOT KNOWN to this interface at all. 
            // It is a .net framework mandated responsibility to call it to fulfill asynchronous tasks
            callback(result);
        }

        void IVFSDirectory.EndGetDirectories(IAsyncResult state)
        {

        }

        void IVFSDirectory.EndGetAllSubDirectories(IAsyncResult state)
        {

        }

        void IVFSDirectory.EndGetFiles(IAsyncResult state)
        {
            List<IVFSObject> fileList = new List<IVFSObject>();

            foreach (string f in Directory.GetFiles(_lpath))
            {
                fileList.Add(new TestVFSFile(System.IO.Path.GetFileName(f), this));
            }

            // Throws NullReferenceException when the state is not a CAsyncResult. The new result
            // carries no callback and IsCompleted is false.
            AsyncCallback oCallback = (state as CAsyncResult).Callback;
            if (oCallback != null)
            {
                oCallback(new CAsyncResult(
                    new TestVFSListResult(fileList, this), null, false));
            }
        }

        #endregion
        #region IVFSObject members
        string IVFSObject.Name
        {
            get { return _name; }
        }

        string IVFSObject.Path
        {
            get { return _path; }
        }
        #endregion

        private string GetLocalFileSystemName(string vfsname)
        {
            // "/" maps to the root itself. Any path that does not already contain Root gets Root
            // put in front, and "/" becomes "\".
            if (vfsname == "/")
                return TestVFSProvider.Root;

            if (vfsname.Contains(TestVFSProvider.Root) == false)
            {
                vfsname = TestVFSProvider.Root + vfsname;
            }
            return vfsname.Replace("/", "\\");
        }

        private string GetVFSName(string localname)
        {
            // Every occurrence of Root is replaced with "/", so paths become "/"-separated and
            // always start with "/".
            if (localname.Contains(TestVFSProvider.Root) == true)
            {
                localname = localname.Replace(TestVFSProvider.Root, "/");
            }
            else if (localname.StartsWith("/") == false)
            {
                localname = "/" + localname;
            }
            return localname.Replace("\\", "/");
        }
    }
}
