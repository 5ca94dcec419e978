using System;
using System.Runtime.InteropServices;

namespace VallaZo.DBM.Wrapper
{
    /// <summary>
    /// The construction and the native operations of the database manager; each operation runs on
    /// the STA worker thread that RunInThread starts.
    /// </summary>
    public partial class PayDBM
    {
        /// <summary>Creates the wrapper for one company database</summary>
        /// <param name="database">Path of the company database</param>
        /// <param name="workspace">Path of the workgroup file used to open it</param>
        public PayDBM(string database, string workspace)
        {
            _database = new NativeString(database);
            _workspace = new NativeString(workspace);
        }

        /// <summary>Upgrades the database; the native status becomes the result's message</summary>
        protected unsafe void UpgradeDatabaseImpl(object data)
        {
            IResult result = (IResult) data;
            NativeMethods.CoInitialize((void*) 0);
            int databaseStatus = NativeMethods.UpgradeDatabase(_database.GetNativeString(), _workspace.GetNativeString());
            result.Succeeded = (0 == databaseStatus);
            result.ErrorMessage = ConvertDatabaseStatusToString(databaseStatus);
            NativeMethods.CoUninitialize();
            GC.KeepAlive(this);
        }

        /// <summary>Compacts the database</summary>
        protected unsafe void CompressDatabaseImpl(object data)
        {
            IResult result = (IResult) data;
            NativeMethods.CoInitialize((void*) 0);
            result.Succeeded = (1 == NativeMethods.CompressDatabase(_database.GetNativeString(), _workspace.GetNativeString()));
            NativeMethods.CoUninitialize();
            GC.KeepAlive(this);
        }

        /// <summary>Creates a new, empty company database</summary>
        protected unsafe void CreateDatabaseImpl(object data)
        {
            IResult result = (IResult) data;
            NativeMethods.CoInitialize((void*) 0);
            result.Succeeded = (1 == NativeMethods.CreateDatabase(_database.GetNativeString(), _workspace.GetNativeString()));
            NativeMethods.CoUninitialize();
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// The native payroll database manager (a Windows DLL of the native payroll program, not part
    /// of this tree) and the COM initialisation it needs.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        private const string DatabaseManager = "VallaZoDBM.dll";

        [DllImport("ole32.dll")]
        internal static extern int CoInitialize(void* reserved);

        [DllImport("ole32.dll")]
        internal static extern void CoUninitialize();

        [DllImport(DatabaseManager, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int UpgradeDatabase(sbyte* database, sbyte* workspace);

        [DllImport(DatabaseManager, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CompressDatabase(sbyte* database, sbyte* workspace);

        [DllImport(DatabaseManager, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CreateDatabase(sbyte* database, sbyte* workspace);

        [DllImport(DatabaseManager, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DropAndRecreateAdhocReports(sbyte* database, sbyte* workspace);
    }
}
