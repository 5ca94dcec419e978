/*
 * Declares the enums, structs and COM interfaces through which managed code drives the Windows
 * BITS service. Every interface is IUnknown-based and every method returns void, so the runtime
 * turns a failing HRESULT into a COMException, while success codes such as S_FALSE pass without
 * any sign. The manager is created through BackgroundCopyManagerClass. Jobs come from its
 * CreateJob, GetJob or job enumerator, and files, errors and callbacks are reached through each
 * job. The enums are uint and the structs sequential, so their layout matches the native DWORDs
 * and structures field for field.
 */
using System;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.BITS
{
    // Declarations of the Windows Background Intelligent Transfer Service COM interfaces that the
    // wrapper uses, in vtable order (the IIDs are the ones MelvoMex.DALRONO_CCSTR lists).

    public enum BG_JOB_TYPE : uint
    {
        BG_JOB_TYPE_DOWNLOAD = 0,
        BG_JOB_TYPE_UPLOAD = 1,
        BG_JOB_TYPE_UPLOAD_REPLY = 2
    }

    /// <summary>
    /// The states run from 0 to 8 in this order, and GetState returns the native numbers. Inserting
    /// or reordering entries would therefore misread every state after the change.
    /// </summary>
    public enum BG_JOB_STATE : uint
    {
        BG_JOB_STATE_QUEUED = 0,
        BG_JOB_STATE_CONNECTING,
        BG_JOB_STATE_TRANSFERRING,
        BG_JOB_STATE_SUSPENDED,
        BG_JOB_STATE_ERROR,
        BG_JOB_STATE_TRANSIENT_ERROR,
        BG_JOB_STATE_TRANSFERRED,
        BG_JOB_STATE_ACKNOWLEDGED,
        BG_JOB_STATE_CANCELLED
    }

    /// <summary>
    /// The numbers run from 0 for foreground to 3 for low, so a lower value means a more urgent
    /// job.
    /// </summary>
    public enum BG_JOB_PRIORITY : uint
    {
        BG_JOB_PRIORITY_FOREGROUND = 0,
        BG_JOB_PRIORITY_HIGH,
        BG_JOB_PRIORITY_NORMAL,
        BG_JOB_PRIORITY_LOW
    }

    public enum BG_JOB_PROXY_USAGE : uint
    {
        BG_JOB_PROXY_USAGE_PRECONFIG = 0,
        BG_JOB_PROXY_USAGE_NO_PROXY,
        BG_JOB_PROXY_USAGE_OVERRIDE,
        BG_JOB_PROXY_USAGE_AUTODETECT
    }

    public enum BG_ERROR_CONTEXT : uint
    {
        BG_ERROR_CONTEXT_NONE = 0,
        BG_ERROR_CONTEXT_UNKNOWN,
        BG_ERROR_CONTEXT_GENERAL_QUEUE_MANAGER,
        BG_ERROR_CONTEXT_QUEUE_MANAGER_NOTIFICATION,
        BG_ERROR_CONTEXT_LOCAL_FILE,
        BG_ERROR_CONTEXT_REMOTE_FILE,
        BG_ERROR_CONTEXT_GENERAL_TRANSPORT,
        BG_ERROR_CONTEXT_REMOTE_APPLICATION
    }

    /// <summary>
    /// The targets and schemes start at 1, not 0, so a default BG_AUTH_CREDENTIALS holds a value
    /// outside both enums.
    /// </summary>
    public enum BG_AUTH_TARGET : uint
    {
        BG_AUTH_TARGET_SERVER = 1,
        BG_AUTH_TARGET_PROXY = 2
    }

    public enum BG_AUTH_SCHEME : uint
    {
        BG_AUTH_SCHEME_BASIC = 1,
        BG_AUTH_SCHEME_DIGEST,
        BG_AUTH_SCHEME_NTLM,
        BG_AUTH_SCHEME_NEGOTIATE,
        BG_AUTH_SCHEME_PASSPORT
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BG_JOB_PROGRESS
    {
        /// <summary>
        /// BytesTotal is ulong.MaxValue while the size is still unknown, so a percentage worked out
        /// as BytesTransferred * 100 / BytesTotal must test for that first.
        /// </summary>
        public ulong BytesTotal;
        public ulong BytesTransferred;
        public uint FilesTotal;
        public uint FilesTransferred;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BG_FILE_PROGRESS
    {
        public ulong BytesTotal;
        public ulong BytesTransferred;
        /// <summary>
        /// A native four-byte BOOL that is nonzero once the file has been fully transferred.
        /// </summary>
        public int Completed;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BG_JOB_TIMES
    {
        /// <summary>
        /// Each FILETIME holds the two 32-bit halves of a count of 100-nanosecond ticks since 1601
        /// UTC. Joined as (high &lt;&lt; 32) | low, the value can be passed to
        /// DateTime.FromFileTimeUtc.
        /// </summary>
        public System.Runtime.InteropServices.ComTypes.FILETIME CreationTime;
        public System.Runtime.InteropServices.ComTypes.FILETIME ModificationTime;
        public System.Runtime.InteropServices.ComTypes.FILETIME TransferCompletionTime;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct BG_BASIC_CREDENTIALS
    {
        /// <summary>
        /// LPWStr makes the marshaler pass these strings as native wide-character pointers for the
        /// length of the call.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)] public string UserName;
        [MarshalAs(UnmanagedType.LPWStr)] public string Password;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BG_AUTH_CREDENTIALS_UNION
    {
        /// <summary>
        /// Keeps the basic credentials in a struct of their own, so BG_AUTH_CREDENTIALS has the
        /// same nesting as the native structure.
        /// </summary>
        public BG_BASIC_CREDENTIALS Basic;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BG_AUTH_CREDENTIALS
    {
        /// <summary>
        /// Target and Scheme together pick which set of credentials SetCredentials stores; the same
        /// pair passed to RemoveCredentials removes that set.
        /// </summary>
        public BG_AUTH_TARGET Target;
        public BG_AUTH_SCHEME Scheme;
        public BG_AUTH_CREDENTIALS_UNION Credentials;
    }

    [ComImport, Guid("01B7BD23-FB88-4A77-8490-5891D3E4653A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackgroundCopyFile
    {
        void GetRemoteName([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
        void GetLocalName([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
        void GetProgress(out BG_FILE_PROGRESS pVal);
    }

    [ComImport, Guid("CA51E165-C365-424C-8D41-24AAA4FF3C40"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumBackgroundCopyFiles
    {
        /// <summary>
        /// rgelt is a single interface rather than an array, so celt must be 1. At the end of the
        /// list the service returns S_FALSE, which raises no exception here, and pceltFetched comes
        /// back as 0.
        /// </summary>
        void Next(uint celt, [MarshalAs(UnmanagedType.Interface)] out IBackgroundCopyFile rgelt, out uint pceltFetched);
        void Skip(uint celt);
        void Reset();
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumBackgroundCopyFiles ppenum);
        void GetCount(out uint puCount);
    }

    [ComImport, Guid("19C613A0-FCB8-4F28-81AE-897C3D078F81"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackgroundCopyError
    {
        /// <summary>
        /// Both arguments are ref, so callers pass initialised variables, which the call overwrites
        /// with the error's context and its HRESULT code.
        /// </summary>
        void GetError(ref BG_ERROR_CONTEXT pContext, ref int pCode);
        void GetFile([MarshalAs(UnmanagedType.Interface)] out IBackgroundCopyFile pVal);
        void GetErrorDescription(uint LanguageId, [MarshalAs(UnmanagedType.LPWStr)] out string pErrorDescription);
        void GetErrorContextDescription(uint LanguageId, [MarshalAs(UnmanagedType.LPWStr)] out string pContextDescription);
        void GetProtocol([MarshalAs(UnmanagedType.LPWStr)] out string pProtocol);
    }

    [ComImport, Guid("37668D37-507E-4160-9316-26306D150B12"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackgroundCopyJob
    {
        /// <summary>
        /// AddFileSet takes a raw pointer, so the caller lays out and frees the file-set array
        /// itself. AddFile adds one remote URL and local name pair with no manual marshaling.
        /// </summary>
        void AddFileSet(uint cFileCount, IntPtr pFileSet);
        void AddFile([MarshalAs(UnmanagedType.LPWStr)] string RemoteUrl, [MarshalAs(UnmanagedType.LPWStr)] string LocalName);
        void EnumFiles([MarshalAs(UnmanagedType.Interface)] out IEnumBackgroundCopyFiles pEnum);
        void Suspend();
        void Resume();
        void Cancel();
        /// <summary>
        /// Complete makes the transferred files available under their local names and ends the job.
        /// Cancel ends it and discards the files. After either call the job cannot be used again.
        /// </summary>
        void Complete();
        void GetId(out Guid pVal);
        void GetType(out BG_JOB_TYPE pVal);
        void GetProgress(out BG_JOB_PROGRESS pVal);
        void GetTimes(out BG_JOB_TIMES pVal);
        void GetState(out BG_JOB_STATE pVal);
        /// <summary>
        /// When the job holds no error the call fails, and because the method returns void this
        /// surfaces as a COMException.
        /// </summary>
        void GetError([MarshalAs(UnmanagedType.Interface)] ref IBackgroundCopyError ppError);
        void GetOwner([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
        void SetDisplayName([MarshalAs(UnmanagedType.LPWStr)] string Val);
        void GetDisplayName([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
        void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string Val);
        void GetDescription([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
        void SetPriority(BG_JOB_PRIORITY Val);
        void GetPriority(out BG_JOB_PRIORITY pVal);
        void SetNotifyFlags(uint Val);
        void GetNotifyFlags(out uint pVal);
        /// <summary>
        /// The service queries the object passed here for IBackgroundCopyCallback, which is how
        /// JobEvents receives its calls. SetNotifyFlags chooses which of those calls are made.
        /// </summary>
        void SetNotifyInterface([MarshalAs(UnmanagedType.IUnknown)] object Val);
        void GetNotifyInterface([MarshalAs(UnmanagedType.IUnknown)] out object pVal);
        void SetMinimumRetryDelay(uint Seconds);
        void GetMinimumRetryDelay(out uint Seconds);
        void SetNoProgressTimeout(uint Seconds);
        void GetNoProgressTimeout(out uint Seconds);
        void GetErrorCount(out uint Errors);
        void SetProxySettings(BG_JOB_PROXY_USAGE ProxyUsage, [MarshalAs(UnmanagedType.LPWStr)] string ProxyList, [MarshalAs(UnmanagedType.LPWStr)] string ProxyBypassList);
        void GetProxySettings(out BG_JOB_PROXY_USAGE pProxyUsage, [MarshalAs(UnmanagedType.LPWStr)] out string pProxyList, [MarshalAs(UnmanagedType.LPWStr)] out string pProxyBypassList);
        void TakeOwnership();
    }

    [ComImport, Guid("54B50739-686F-45EB-9DFF-D6A9A0FAA9AF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackgroundCopyJob2 : IBackgroundCopyJob
    {
        /// <summary>
        /// .NET interface inheritance does not carry COM vtable slots, so the derived interface
        /// repeats every base method with new, in the same order, before its own methods. Dropping
        /// or reordering any of them shifts the slots of all later methods, and a call would then
        /// reach the wrong native function.
        /// </summary>
        new void AddFileSet(uint cFileCount, IntPtr pFileSet);
        new void AddFile([MarshalAs(UnmanagedType.LPWStr)] string RemoteUrl, [MarshalAs(UnmanagedType.LPWStr)] string LocalName);
        new void EnumFiles([MarshalAs(UnmanagedType.Interface)] out IEnumBackgroundCopyFiles pEnum);
        new void Suspend();
        new void Resume();
        new void Cancel();
        new void Complete();
        new void GetId(out Guid pVal);
        new void GetType(out BG_JOB_TYPE pVal);
        new void GetProgress(out BG_JOB_PROGRESS pVal);
        new void GetTimes(out BG_JOB_TIMES pVal);
        new void GetState(out BG_JOB_STATE pVal);
        new void GetError([MarshalAs(UnmanagedType.Interface)] ref IBackgroundCopyError ppError);
        new void GetOwner([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
        new void SetDisplayName([MarshalAs(UnmanagedType.LPWStr)] string Val);
        new void GetDisplayName([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
        new void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string Val);
        new void GetDescription([MarshalAs(UnmanagedType.LPWStr)] out string pVal);
        new void SetPriority(BG_JOB_PRIORITY Val);
        new void GetPriority(out BG_JOB_PRIORITY pVal);
        new void SetNotifyFlags(uint Val);
        new void GetNotifyFlags(out uint pVal);
        new void SetNotifyInterface([MarshalAs(UnmanagedType.IUnknown)] object Val);
        new void GetNotifyInterface([MarshalAs(UnmanagedType.IUnknown)] out object pVal);
        new void SetMinimumRetryDelay(uint Seconds);
        new void GetMinimumRetryDelay(out uint Seconds);
        new void SetNoProgressTimeout(uint Seconds);
        new void GetNoProgressTimeout(out uint Seconds);
        new void GetErrorCount(out uint Errors);
        new void SetProxySettings(BG_JOB_PROXY_USAGE ProxyUsage, [MarshalAs(UnmanagedType.LPWStr)] string ProxyList, [MarshalAs(UnmanagedType.LPWStr)] string ProxyBypassList);
        new void GetProxySettings(out BG_JOB_PROXY_USAGE pProxyUsage, [MarshalAs(UnmanagedType.LPWStr)] out string pProxyList, [MarshalAs(UnmanagedType.LPWStr)] out string pProxyBypassList);
        new void TakeOwnership();
        /// <summary>
        /// The methods from here on are the ones the derived interface adds to the base interface.
        /// </summary>
        void SetNotifyCmdLine([MarshalAs(UnmanagedType.LPWStr)] string Program, [MarshalAs(UnmanagedType.LPWStr)] string Parameters);
        void GetNotifyCmdLine([MarshalAs(UnmanagedType.LPWStr)] out string pProgram, [MarshalAs(UnmanagedType.LPWStr)] out string pParameters);
        /// <summary>
        /// Reply progress and reply data go through raw pointers, so the caller handles the native
        /// memory behind them.
        /// </summary>
        void GetReplyProgress(IntPtr pProgress);
        void GetReplyData(IntPtr ppBuffer, out ulong pLength);
        void SetReplyFileName([MarshalAs(UnmanagedType.LPWStr)] string ReplyFileName);
        void GetReplyFileName([MarshalAs(UnmanagedType.LPWStr)] out string pReplyFileName);
        /// <summary>
        /// The credentials are passed by reference, and their strings are converted to native form
        /// only for the call.
        /// </summary>
        void SetCredentials(ref BG_AUTH_CREDENTIALS credentials);
        void RemoveCredentials(BG_AUTH_TARGET Target, BG_AUTH_SCHEME Scheme);
    }

    [ComImport, Guid("1AF4F612-3B71-466F-8F58-7B6F73AC57AD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumBackgroundCopyJobs
    {
        /// <summary>
        /// Follows the same rule as the file enumerator: celt of 1, one job per call, and a
        /// pceltFetched of 0 marks the end.
        /// </summary>
        void Next(uint celt, [MarshalAs(UnmanagedType.Interface)] out IBackgroundCopyJob rgelt, out uint pceltFetched);
        void Skip(uint celt);
        void Reset();
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumBackgroundCopyJobs ppenum);
        void GetCount(out uint puCount);
    }

    [ComImport, Guid("5CE34C0D-0DC9-4C1F-897C-DAA1B78CEE7C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackgroundCopyManager
    {
        /// <summary>
        /// Returns both the new job's Guid and its interface. The Guid can later be given to GetJob
        /// to reopen the same job.
        /// </summary>
        void CreateJob([MarshalAs(UnmanagedType.LPWStr)] string DisplayName, BG_JOB_TYPE Type, out Guid pJobId, [MarshalAs(UnmanagedType.Interface)] out IBackgroundCopyJob ppJob);
        void GetJob(ref Guid jobID, [MarshalAs(UnmanagedType.Interface)] out IBackgroundCopyJob ppJob);
        /// <summary>
        /// A dwFlags of 0 lists only the current user's jobs.
        /// </summary>
        void EnumJobs(uint dwFlags, [MarshalAs(UnmanagedType.Interface)] out IEnumBackgroundCopyJobs ppEnum);
        /// <summary>
        /// UnmanagedType.Error marshals the int as an HRESULT, and the description comes back in
        /// the language that LanguageId asks for.
        /// </summary>
        void GetErrorDescription([MarshalAs(UnmanagedType.Error)] int hResult, uint LanguageId, [MarshalAs(UnmanagedType.LPWStr)] out string pErrorDescription);
    }

    [ComImport, Guid("97EA99C7-0186-4AD4-8DF9-C5B4E0ED6B22"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackgroundCopyCallback
    {
        /// <summary>
        /// The service calls these methods on the object set through SetNotifyInterface; JobEvents
        /// implements them.
        /// </summary>
        void JobTransferred([MarshalAs(UnmanagedType.Interface)] IBackgroundCopyJob pJob);
        void JobError([MarshalAs(UnmanagedType.Interface)] IBackgroundCopyJob pJob, [MarshalAs(UnmanagedType.Interface)] IBackgroundCopyError pError);
        void JobModification([MarshalAs(UnmanagedType.Interface)] IBackgroundCopyJob pJob, uint dwReserved);
    }

    /// <summary>The BITS service's job manager coclass.</summary>
    [ComImport, Guid("4991D34B-80A1-4291-83B6-3328366B9097")]
    internal class BackgroundCopyManagerClass
    {
    }
}
