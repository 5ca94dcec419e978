using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>Represents a string that can be kept on the native side (unmanaged heap)</summary>
internal class NativeString : IDisposable
{
    /// <summary>
    /// Holds memory from StringToHGlobalAnsi, so it must be released with FreeHGlobal and not with
    /// any other allocator.
    /// </summary>
    private unsafe sbyte* _nativeString;

    /// <summary>Stores the managed string so the garbage collector keeps it alive</summary>
    private string _managedString;

    /// <summary>Creates a native string duplicate from the specified managed string</summary>
    /// <param name="managedString">Value of the managed string that will be native'd</param>
    public unsafe NativeString(string managedString)
    {
        // Store the managed string in the class to keep it alive
        _managedString = managedString;

        // Convert the managed string to a native string
        IntPtr stringAddress = Marshal.StringToHGlobalAnsi(managedString);
        // The pointer is owned by this instance and stays valid until deallocateNativeString frees
        // it; callers must not keep it past Dispose.
        _nativeString = (sbyte*) stringAddress.ToPointer();
        // Keeps the instance reachable until the pointer has been stored in the field.
        GC.KeepAlive(this);
    }

    /// <summary>Returns the native string stored by this object</summary>
    /// <returns>The native string stored by the instance</returns>
    public unsafe sbyte* GetNativeString()
    {
        // Returns null after Dispose, so callers must not use this once the owning wrapper has
        // been disposed.
        return _nativeString;
    }

    /// <summary>Frees the unmanaged heap memory used for the native string</summary>
    private unsafe void deallocateNativeString()
    {
        // Skips the free when the string was never allocated or has already been released.
        if ((sbyte*)0 != _nativeString)
        {
            IntPtr stringAddress = new IntPtr((void*) _nativeString);
            Marshal.FreeHGlobal(stringAddress);
            // Resetting to null makes a second Dispose a no-op instead of freeing the same block
            // twice.
            _nativeString = (sbyte*)0;
        }
    }

    /// <summary>Deallocates resources stored by the object</summary>
    /// <param name="disposing">True if the object is being disposed, false if it is being
    /// finalized by the garbage collection</param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Dispose of all resources bound to the native string
        deallocateNativeString();
    }

    /// <summary>Deallocates resources stored by the object</summary>
    public void Dispose()
    {
        // Dispose both managed and unmanaged resources
        Dispose(true);

        // Tell the garbage collector that there is no need to call the finalizer
        GC.SuppressFinalize(this);

        // Keep the object alive until the disposal has completed
        GC.KeepAlive(this);
    }
}

namespace VallaZo.DBM.Wrapper
{
    /// <summary>Implementation of the database operations class using the Payroll Common DLL</summary>
    public partial class PayDBM : IDatabaseOperations, IDisposable
    {
        /// <summary>Stores the path to the open database file</summary>
        private NativeString _database;

        /// <summary>Stores the path to the (read-only) workspace file</summary>
        private NativeString _workspace;

        /// <summary>Upgrades the specified database's file structure to comply with the latest
        /// payroll version and makes it ready for accepting connections</summary>
        /// <returns>The result of the operation</returns>
        public virtual IResult UpgradeDatabase()
        {
            // Create a thread through which we run the unmanaged upgrade code
            // (The unmanaged code is written not to block the system's UI thread as it may take
            //  a while to run and/or request user input.  The underlying MessageBox() in fact
            //  blocks the calling thread until it is dismissed by the user or times out)
            ParameterizedThreadStart parameterizedUpgradeDatabaseImpl = UpgradeDatabaseImpl;
            // Blocks the caller until the worker thread exits; the result object is only read
            // after Join, so no locking is needed.
            IResult result = RunInThread(parameterizedUpgradeDatabaseImpl);

            // Return the operation's result to the caller
            return result;
        }

        /// <summary>Rebuilds the database's guids</summary>
        /// <returns>The result of the operation</returns>
        public virtual IResult CompressDatabase()
        {
            // Create a thread through which we run the unmanaged upgrade code
            // (The unmanaged code is written not to block the system's UI thread as it may take
            //  a while to run and/or request user input.  The underlying MessageBox() in fact
            //  blocks the calling thread until it is dismissed by the user or times out)
            ParameterizedThreadStart parameterizedCompressDatabaseImpl = CompressDatabaseImpl;
            // Runs on the same STA worker scheme as UpgradeDatabase, blocking this thread until
            // the native work returns.
            IResult result = RunInThread(parameterizedCompressDatabaseImpl);

            // Return the operation's result to the caller
            return result;
        }

        /// <summary>Determines the operation version that was available when the class
        /// was compiled</summary>
        /// <returns>A version object that can be compared with other operations'
        /// version objects to determine which operation is newer</returns>
        public virtual Version OperationVersion()
        {
            // Create the version object for the release in which the call to drop and create
            // the database was introduced
            Version version = new Version(32, 0, 2);

            // Callers compare this against other operations' versions, so raising it signals that
            // DropAndRecreateAdhocReports is available.
            return version;
        }

        /// <summary>Drops and recreates the adhoc reports stored within the specified database</summary>
        public virtual IResult DropAndRecreateAdhocReports()
        {
            // Create a thread through which we run the unmanaged database code
            // ¹The unmanaged code is written not to block the system's UI thread as it may take
            //  a while to run and/or request user input
            ParameterizedThreadStart parameterizedDropAndRecreateAdhocReportsImpl = DropAndRecreateAdhocReportsImpl;
            // Each call creates a fresh thread and Result, so concurrent calls do not share result
            // state.
            IResult result = RunInThread(parameterizedDropAndRecreateAdhocReportsImpl);

            // Return the operation's result to the caller
            return result;
        }

        /// <summary>
        /// Not part of IDatabaseOperations, so it is only reachable through a PayDBM reference.
        /// </summary>
        public virtual IResult CreateDatabase()
        {
            // Create a thread through which we run the unmanaged database code
            // ¹The unmanaged code is written not to block the system's UI thread as it may take
            //  a while to run and/or request user input
            ParameterizedThreadStart parameterizedCreateDatabaseImpl = CreateDatabaseImpl;
            // Uses the shared RunInThread path, so the result follows the same success flag and
            // empty message defaults.
            IResult result = RunInThread(parameterizedCreateDatabaseImpl);

            // Return the operation's result to the caller
            return result;
        }

        /// <summary>Deallocates the string members stored within the class instance</summary>
        private void deallocateStringMembers()
        {
            // Dispose of the string parameters possibly stored within the class
            if (null != _database) {
                // Disposing frees the unmanaged ANSI copy; nulling the field keeps a repeated
                // Dispose from touching it again.
                _database.Dispose();
                _database = null;
            }
            // The two members are released independently, so either one may be unset without
            // affecting the other.
            if (null != _workspace) {
                _workspace.Dispose();
                _workspace = null;
            }
        }

        /// <summary>Drops and recreates the adhoc reports stored within the specified database</summary>
        /// <param name="data">Hard reference to the result object that we will populate</param>
        protected unsafe void DropAndRecreateAdhocReportsImpl(object data)
        {
            // The cast relies on RunInThread passing its Result as the thread start argument; any
            // other caller must pass an IResult.
            IResult result = (IResult) data;

            // Initialize COM services for the calling thread to support calling into the COM-based
            // reporting services
            NativeMethods.CoInitialize((void*) 0);

            // Call the native implementation of the drop and recreate procedure
            bool operationSucceeded = false;
            // Throws NullReferenceException on the worker thread if _workspace or _database was
            // never set or has been disposed, and an unhandled exception there terminates the
            // process.
            sbyte* workspaceString = _workspace.GetNativeString();
            // Only a native return of exactly 1 counts as success; every other value, including
            // other non-zero codes, is reported as failure.
            operationSucceeded = (1 == NativeMethods.DropAndRecreateAdhocReports(_database.GetNativeString(), workspaceString));
            // ErrorMessage is left as the empty string set by Result, so a failure from this path
            // carries no description.
            result.Succeeded = operationSucceeded;

            // Clean up the COM session...
            NativeMethods.CoUninitialize();

            // Make sure that the 'this' object is not finalized before the call to the
            // native code returns
            GC.KeepAlive(this);
        }

        /// <summary>Converts a status code received from the native implementation into its
        /// (in many cases overly generic) description</summary>
        /// <param name="iDatabaseStatus">Database status code received from the native implementation</param>
        /// <returns>A short textual description of the specified status code</returns>
        private string ConvertDatabaseStatusToString(int iDatabaseStatus)
        {
            string operationStatus;
            // Codes 0 to 11 have fixed texts; negative or larger values fall through to "Status
            // unknown", and only 0 describes success.
            switch (iDatabaseStatus) {
                case 0:
                    operationStatus = "Database updated successfully";
                    break;
                case 1:
                    operationStatus = "Wrong version";
                    break;
                case 2:
                    operationStatus = "Wrong program type";
                    break;
                case 3:
                    operationStatus = "Upgrade failed";
                    break;
                case 4:
                    operationStatus = "Upgrade lock failed";
                    break;
                case 5:
                    operationStatus = "Login failed";
                    break;
                case 6:
                    operationStatus = "Database to old to upgrade";
                    break;
                case 7:
                    operationStatus = "Database is from a more recent version of payroll";
                    break;
                case 8:
                    operationStatus = "Database locked";
                    break;
                case 9:
                    operationStatus = "Login user limit";
                    break;
                case 10:
                    operationStatus = "Login user in use";
                    break;
                case 11:
                    operationStatus = "Encryption mismatch";
                    break;
                default:
                    operationStatus = "Status unknown";
                    break;
            }
            return operationStatus;
        }

        /// <summary>Executes a routine in a newly spawned thread and returns the result of the operation</summary>
        /// <param name="parameterizedThreadStart">Routine to execute in the thread</param>
        /// <returns>Result of the operation</returns>
        private IResult RunInThread(ParameterizedThreadStart parameterizedThreadStart)
        {
            // Create an object in which we can receive the operation's result
            IResult result = new Result();

            // Create a thread through which we run the unmanaged code
            // (The unmanaged code is written not to block the system's UI thread as it may take
            //  a while to run and/or request user input.  The underlying MessageBox() in fact
            //  blocks the calling thread until it is dismissed by the user or times out)
            Thread operationThread = new Thread(parameterizedThreadStart);

            // Create a single-threaded apartment to allow any OpenMP threads to share access
            // to COM services
            operationThread.SetApartmentState(ApartmentState.STA);

            // Launch the operation in the separate thread
            operationThread.Start(result);

            // Wait for the thread owning the operation thread to finish
            operationThread.Join();

            // Make sure that the 'this' object is not finalized before the call to the
            // native code returns
            GC.KeepAlive(this);

            // The result is safe to read here because Join guarantees the worker has finished
            // writing Succeeded.
            return result;
        }

        /// <summary>Deallocates all unmanaged resources held by the class instance</summary>
        /// <param name="disposing">True if the object is being disposed, false if it is being
        /// finalized by the garbage collection</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose of all managed and unmanaged resources bound to the
            // native string members
            deallocateStringMembers();
        }

        /// <summary>Deallocates all unmanaged resources held by the class instance</summary>
        public void Dispose()
        {
            // Dispose both managed and unmanaged resources
            Dispose(true);

            // Tell the garbage collector that there is no need to call the finalizer
            GC.SuppressFinalize(this);

            // Keep the object alive until the disposal has completed
            GC.KeepAlive(this);
        }
    }
}

namespace VallaZo.DBM.Wrapper
{
    /// <summary>Interface declaring the members a callable database operation should publicly expose</summary>
    public interface IDatabaseOperations
    {
        /// <summary>Upgrades a database's file structure to be compatible with the current release of the payroll</summary>
        /// <returns>The result of the operation</returns>
        IResult UpgradeDatabase();

        /// <summary>Compresses a database, making is smaller and somewhat faster</summary>
        /// <returns>The result of the operation</returns>
        IResult CompressDatabase();

        /// <summary>Stores the version of the operation's assembly</summary>
        /// <returns>A version object describing the operation's version</returns>
        Version OperationVersion();

        /// <summary>Drops and recreates the adhoc reports stored within the specified database</summary>
        /// <returns>A result object describing the result of the operation and any possible errors that
        /// may have occurred along the way</returns>
        IResult DropAndRecreateAdhocReports();
    }
}

namespace VallaZo.DBM.Wrapper
{
    /// <summary>Describes the outcome of a database operation</summary>
    public interface IResult
    {
        /// <summary>Determines whether the operation succeeded</summary>
        bool Succeeded
        {
            // U1 marshals the flag as a single byte, matching a one-byte native bool rather than
            // the four-byte default.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>Stores the error description if the operation failed</summary>
        string ErrorMessage
        {
            get;
            set;
        }
    }
}

namespace VallaZo.DBM.Wrapper
{
    /// <summary>Class that can be passed as "callback" to unmanaged database operations</summary>
    internal class Result : IResult
    {
        /// <summary>Determines whether the operation succeeded</summary>
        private bool _succeeded;

        /// <summary>Stores the error description if the operation failed</summary>
        private string _errorMessage;

        /// <summary>Constructs a new instance of the result object</summary>
        public Result()
        {
            // Initialize all member variables, which initially map to NULLS in C#
            _succeeded = false;
            // Starts as empty rather than null so readers can use the message without a null check
            // when no error was recorded.
            _errorMessage = string.Empty;
        }

        /// <summary>Determines whether the operation succeeded</summary>
        public virtual bool Succeeded
        {
            // Keeps the one-byte bool marshalling consistent with the interface declaration.
            [return: MarshalAs(UnmanagedType.U1)]
            get => _succeeded;
            [param: MarshalAs(UnmanagedType.U1)]
            set => _succeeded = value;
        }

        /// <summary>Stores the error description if the operation failed</summary>
        public virtual string ErrorMessage
        {
            get => _errorMessage;
            set => _errorMessage = value;
        }
    }
}
