using System;
using System.IO;
using Sage.Reporting.Services.VFS;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
    /// <summary>
    /// The test VFS: the folder <see cref="Root"/> of the local file system, served as a virtual
    /// file system. Like the directories, it answers at once, calling the callback before it
    /// returns.
    /// </summary>
    public class TestVFSProvider : IVFSProvider
    {
        /// <summary>
        /// The local folder holding the VFS, with a separator at its end, so that replacing it
        /// with "/" turns a local path into a VFS path.
        /// </summary>
        public static string Root = Path.Combine(Path.GetTempPath(), "TestVFS") + Path.DirectorySeparatorChar;

        public TestVFSProvider()
        {
            Directory.CreateDirectory(Root);
        }

        public IVFSDirectory RootDirectory
        {
            get { return new TestVFSDirectory(Root, "/"); }
        }

        public void BeginOpenRead(IVFSFile file, AsyncCallback callback)
        {
            Open(file, FileMode.Open, FileAccess.Read, callback);
        }

        public void BeginOpenWrite(IVFSFile file, AsyncCallback callback)
        {
            Open(file, FileMode.Create, FileAccess.Write, callback);
        }

        private void Open(IVFSFile file, FileMode mode, FileAccess access, AsyncCallback callback)
        {
            string localPath = Path.Combine(Root, file.FullPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
            Stream stream = new FileStream(localPath, mode, access);
            callback(new CAsyncResult(new TestVFSStreamResult(stream, this, callback), callback, true));
        }
    }
}
