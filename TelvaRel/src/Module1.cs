/*
 * Connects managed code with the native MFC, ATL, CRT and Win32 functions this module imports, and
 * reads and writes native structs at fixed byte offsets that assume 4-byte pointers. Managed
 * objects live inside native structs as 32-bit GCHandle values, handled through matching Alloc,
 * Get, Set and Free helpers. A report run allocates a 40-byte bridge, whose construction hooks
 * assembly resolution. It then checks each selection, runs them and deletes the bridge. Initialize
 * raises the shared counter hk before the later load steps, and Cleanup or DomainUnload lowers it
 * again, with qe run only by whichever lowers it to zero. Exit callbacks go into growable lists
 * whose ends are stored encoded, guarded by a reference-counted lock that InitializeLock must
 * create before _atexit_helper can add anything.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using Sage.Reporting.Engine.Integration;
using CalbeTro.Payroll.Business.Reporting;

internal partial class Module1
{
    /// <summary>
    /// The Progress fields track how far each startup stage has got, and the Reset methods below
    /// put each back to NotStarted. FixedAddressValueType keeps every static field in this group at
    /// one address for its lifetime, so a pointer taken to one of them stays valid while native
    /// code holds it.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress initializedVtables;
    /// <summary>
    /// Set to 1 by the Interlocked.Exchange in DomainUnload, which is how that method runs its
    /// teardown at most once. ResetDomainUninitialized is what puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainUninitialized;
    [FixedAddressValueType]
    internal static b.Progress initializedNative;
    /// <summary>
    /// DomainUnload returns at once while this is 0, so no unload teardown runs for a domain that
    /// never finished initializing. ResetDomainInitialized clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainInitialized;
    [FixedAddressValueType]
    internal static b.Progress initializedPerProcess;
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    [FixedAddressValueType]
    internal static b.Progress initializedPerAppDomain;
    /// <summary>
    /// One past the last stored callback of the per-domain exit list. It is kept in EncodePointer
    /// form, like the begin pointer, and equals begin while the list is empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Raw GCHandle value for the lock object, or null when none is stored. GetLockHandleValue
    /// turns it back into a GCHandle, and SetLockObject clears it before storing a new object.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;
    /// <summary>
    /// Number of InitializeLock calls not yet matched by ReleaseLock. When RemoveLockReference
    /// brings it to 0 the lock is released through qs, and AddLockReference resets it to 0 before
    /// counting when no lock exists.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;
    /// <summary>
    /// Capacity of the per-domain exit list counted in 4-byte slots, not bytes.
    /// _initatexit_app_domain sets it to 32 alongside a 128-byte block, and the two must stay in
    /// that 4-to-1 ratio.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Start of the per-domain exit list block returned by AllocHGlobal, stored encoded. It has to
    /// be decoded with DecodePointer before any use as an address.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Reverses EncodePointer for the current process. _atexit_helper decodes both list ends before
    /// it computes their distance or writes through them, because the encoded values are not usable
    /// addresses.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Encodes a pointer with a per-process secret, so the stored value is not a raw address.
    /// Everything written back to an exit-list end in this class goes through this call.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// With ThisCall the first pointer argument is the native object the member function runs on,
    /// and every ThisCall import here follows that order. StringLeft, StringRight and StringMid
    /// also take a caller-supplied result object as their second argument.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringLeft(ATL.x* str, ATL.x* result, int count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringTrim(ATL.x* str);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StringFindFrom(ATL.x* str, sbyte* text, int start);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StringFind(ATL.x* str, sbyte* text);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringAppend(ATL.x* str, sbyte* text);

    /// <summary>
    /// Two overloads share this name. RunSelectedReports uses the one taking minimumLength, always
    /// with 0, while GetReportName and GetReportPath use this single-argument form on the string
    /// object at the instance's offset.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringPointer(ATL.y* str);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StringCompareNoCase(ATL.x* str, sbyte* text);

    /// <summary>
    /// DestroyFileDialog reaches this import by passing its CSFileDialog pointer reinterpreted as
    /// CFileDialog, so both views refer to the same address.
    /// </summary>
    [DllImport("", EntryPoint = "??1CFileDialog@@UAE@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FileDialogDestroy(CFileDialog* dialog);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* FileDialogGetPathName(CFileDialog* dialog, ATL.x* result);

    [DllImport("", EntryPoint = "?GetOFN@CFileDialog@@MAEPAUtagOFNA@@XZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe tagOFNA* FileDialogGetOfn(CFileDialog* dialog);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* FileDialogGetFileName(CFileDialog* dialog, ATL.x* result);

    [DllImport("", EntryPoint = "?DoModal@CFileDialog@@UAEJXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FileDialogDoModal(CSFileDialog* dialog);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CSFileDialog* FileDialogConstruct(CSFileDialog* dialog, int openFileDialog, sbyte* defaultExtension, sbyte* fileName, uint flags, sbyte* filter, CWnd* parent, uint size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringAssign(ATL.x* str, sbyte* text);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* GetStringResult(ATL.x* result);

    /// <summary>
    /// RunSelectedReports allocates its temporary selection pointer array here. That block is
    /// released with the single-argument DeleteArray, the array form that pairs with this
    /// allocation.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewArray(uint size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FormatNumberString(ATL.x* result, int value, int width);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CUser* GetCurrentUser();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DateTimeSetDate(CSDateTime* dateTime, tagDATE_STRUCT* date);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DateTimeDestroy(CSDateTime* dateTime);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CSDateTime* DateTimeGetCurrent(CSDateTime* result);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StringLoadResource(ATL.x* str, uint resourceId);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetSimpleStringPointer(ATL.y* str);

    /// <summary>
    /// The platform's C++ throw entry point. It takes the exception object and its throw descriptor
    /// and raises a native exception instead of returning normally.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(void* memory, uint size);

    /// <summary>
    /// Win32 LocalFree returns null on success and the handle it was given on failure, so a
    /// non-null result means the memory was not released.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LocalFree(void* memory);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(void* memory);

    /// <summary>
    /// Raw native allocation. IsReportingAvailable and RunSelectedReports request 40 bytes for a
    /// bridge and GetReportSelections requests 24. Each caller checks the result for null before
    /// constructing into it.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint size);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void @delete(void* memory, uint size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringConstruct(ATL.x* str);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetStringPointer(ATL.y* str, int minimumLength);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StringGetLength(ATL.y* str);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringAssign(ATL.x* str, ATL.x* source);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringConstruct(ATL.x* str, ATL.x* source);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringDestroy(ATL.x* str);

    [DllImport("KERNEL32.dll", EntryPoint = "ReleaseCapture", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseCapture();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MaintainStateDestroy(AFX_MAINTAIN_STATE2* state);

    /// <summary>
    /// MaintainStateConstruct takes this module state so MFC resolves resources and state against
    /// this module. MaintainStateDestroy restores the state that was active before.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AFX_MODULE_STATE* AfxGetStaticModuleState();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AFX_MAINTAIN_STATE2* MaintainStateConstruct(AFX_MAINTAIN_STATE2* state, AFX_MODULE_STATE* moduleState);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void TerminateNative();

    /// <summary>
    /// Reports whether a thrown C++ exception is still unwinding. U1 marshals the native one-byte
    /// bool, so only that byte is read.
    /// </summary>
    [DllImport("", EntryPoint = "?__uncaught_exception@std@@YA_NXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool UncaughtException();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int InitializeManagedNative();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void @delete(void* memory);

    [DllImport("", EntryPoint = "?InitPayDlg@Control@Dialog@Sage@@YGXXZ", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void InitPayDlg();

    [DllImport("", EntryPoint = "?InitPayBmp@Globals@Sage@@YGXXZ", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void InitPayBmp();

    [DllImport("", EntryPoint = "?InitPayStr@Control@Dialog@Sage@@YGXXZ", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void InitPayStr();

    [DllImport("", EntryPoint = "?InitPayControl@Globals@Sage@@YGXXZ", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void InitPayControl();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WinAppDestroy(CWinApp* app);

    [DllImport("", EntryPoint = "??0CWinApp@@QAE@PBG@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWinApp* WinAppConstruct(CWinApp* app, sbyte* appName);

    [DllImport("", EntryPoint = "?AfxTryCleanup@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxTryCleanup();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AFX_EXCEPTION_LINK* ExceptionLinkConstruct(AFX_EXCEPTION_LINK* link);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* storage, int rethrow);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* exceptionPointers, void* type, int flags, void* copyTarget);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DateTimeGetYear(CSDateTime* dateTime);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DateTimeGetMonth(CSDateTime* dateTime);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DateTimeGetDay(CSDateTime* dateTime);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CSDateTime* DateTimeGetToday(CSDateTime* result);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CompanyDetailsSetDestroy(CCompanyDetailsSet* detailsSet);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringRight(ATL.x* str, ATL.x* result, int count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StringFindChar(ATL.x* str, sbyte character);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringAssign(ATL.x* str, char* text);

    /// <summary>
    /// strcpy_s takes the destination size in bytes including the terminator. It returns a nonzero
    /// error code instead of writing past the destination when the source does not fit.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strcpy_s(sbyte* destination, uint size, sbyte* source);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringConcat(ATL.x* result, ATL.x* source);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ExportLauncherSetDocuments(CExportDocumentsLauncherBridge* launcher, CStringArray* documents, HWND__* window);

    [DllImport("", EntryPoint = "?SetAt@CStringArray@@QAEXHABV?$CStringT@VCStrT@ATL@@V?$StrTraitATL@VCStrT@ATL@@VCNilTraits@3@@3@@2@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringArraySetAt(CStringArray* array, int index, ATL.x* value);

    [DllImport("", EntryPoint = "?Instance@CExportDocumentsLauncherBridge@@SAPAV1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CExportDocumentsLauncherBridge* ExportLauncherInstance();

    [DllImport("", EntryPoint = "?Show@CExportDocumentsLauncherBridge@@QAEJPAUHWND__@@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ExportLauncherShow(CExportDocumentsLauncherBridge* launcher, HWND__* window);

    /// <summary>
    /// MoveFileA and DeleteFileA return nonzero on success and 0 on failure. With SetLastError set,
    /// the failure code can be read afterwards through Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "MoveFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MoveFileA(sbyte* existingFileName, sbyte* newFileName);

    [DllImport("KERNEL32.dll", EntryPoint = "DeleteFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteFileA(sbyte* fileName);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void BuildReportPath(ATL.x* result, ATL.x* directory, ATL.x* name, int option, int flags);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringArrayDestroy(CStringArray* array);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CStringArray* StringArrayConstruct(CStringArray* array);

    [DllImport("", EntryPoint = "?GetStatus@CFile@@QAEEPB_WAAVCFileStatus@@PAVCAtlTransactionManager@ATL@@@Z", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FileGetStatus(sbyte* fileName, CFileStatus* status, ATL.CAtlTransactionManager* transactionManager);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe VallaZo.Application.Interface.IPayrollApplicationContext* GetApplicationContext();

    [DllImport("", EntryPoint = "?Instance@CCompanyDetailsSet@DetailsSet@FormEngine@Sage@@YAPAV123@PAV?$Database@VPrimeDatabase@Rollup@SBD@Sage@@GGUDBName@Utilities@2@XGVCollation@ODBC@@@Utilities@2@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CCompanyDetailsSet* CompanyDetailsSetInstance(CCompanyDetailsSet* detailsSet, CSDatabase* database);

    [DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint milliseconds);

    /// <summary>
    /// Nonzero on success, 0 on failure, with the error code available through the last-error
    /// value.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "CloseHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CloseHandle(void* handle);

    [DllImport("", EntryPoint = "?Show@CReportingSDKBridge@@QAEIPB_W@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReportingSdkShow(CReportingSDKBridge* bridge, ATL.x* reportName, int option);

    [DllImport("", EntryPoint = "?StartLogging@CReportingSDKBridge@@AAEXXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReportingSdkStartLogging(CReportingSDKBridge* bridge);

    [DllImport("", EntryPoint = "??0CReportingSDKBridge@@QAE@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CReportingSDKBridge* ReportingSdkInstance();

    [DllImport("", EntryPoint = "?SequoiaAffects_BPS@@YAHKGJJJJJ@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SequoiaAffectsBps(uint company, ushort period, int value1, int value2, int value3, int value4, int value5);

    [DllImport("", EntryPoint = "?UseBPSSelectedCompanies@CCompanyHandler@Settings@Sage@@QAEHPAH@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UseBpsSelectedCompanies(CCompanyHandler* handler, int* result);

    [DllImport("", EntryPoint = "?GetAdvanceDBSettings@CCompanyHandler@Settings@Sage@@QAEHPAHPAUtagCUSTREP_SETTINGS@FormEngine@4@@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetAdvanceDbSettings(CCompanyHandler* handler, int* result, tagCUSTREP_SETTINGS* settings);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IsCompanyHandlerReady(CCompanyHandler* handler);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IsCompanyHandlerEnabled(CCompanyHandler* handler);

    [DllImport("", EntryPoint = "?ApplicationAssemblies@Assembly@SBD@Sage@@SAAAU?$auto_ptr@UIApplicationAssemblyContext@Interface@Application@Payroll48@Sage@@@std@@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* ApplicationAssemblies();

    [DllImport("", EntryPoint = "?Instance@CApplicationData@Settings@SBD@Sage@@SAPAV123@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CApplicationData* ApplicationDataInstance();

    [DllImport("", EntryPoint = "?AACSB_UseAccountingCompanyData@CApplicationData@Settings@SBD@Sage@@QAEHJ@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UseAccountingCompanyData(CApplicationData* applicationData, int company);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetLicenceState();

    [DllImport("", EntryPoint = "?Instance@CLicensingHandler@Licensing@Sage@@SAPAV124@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CLicensingHandler* LicensingHandlerInstance();

    [DllImport("", EntryPoint = "?IsBPSCompanySet@CLicensingHandler@Licensing@Sage@@QAEHXZ", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IsBpsCompanySet(CLicensingHandler* handler);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GetCustomReportName(ATL.x* result, int reportId);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringConstruct(ATL.x* str, sbyte* text);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.y* SimpleStringConstruct(ATL.y* str, ATL.IAtlStringMgr* manager);

    [DllImport("", EntryPoint = "?AfxGetStringManager@@YGPAVIAtlStringMgr@ATL@@XZ", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SimpleStringDestroy(ATL.y* str);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringMid(ATL.x* str, ATL.x* result, int first);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringAppend(ATL.x* str, ATL.y* text);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.IAtlStringMgr* StringGetManager(ATL.x* str);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.x* StringConstruct(ATL.x* str, ATL.IAtlStringMgr* manager);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SimpleStringConcatenate(ATL.y* result, sbyte* first, int firstLength, sbyte* second, int secondLength);

    /// <summary>
    /// Both stricmp and _stricmp compare without regard to ASCII letter case, returning a negative,
    /// zero or positive int in the usual ordering sense.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int stricmp(sbyte* first, sbyte* second);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowInvalidArgException();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ParseInteger(sbyte* text);

    /// <summary>
    /// Returns the byte count actually read. SerializeSelectionElements treats any result short of
    /// the requested count as a failure and throws.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint ArchiveRead(CArchive* archive, void* buffer, uint count);

    /// <summary>
    /// Raises an MFC archive exception and does not return. SerializeSelectionElements passes cause
    /// 3 and a null archive name.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AfxThrowArchiveException(int cause, sbyte* archiveName);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ArchiveWrite(CArchive* archive, void* buffer, uint count);

    /// <summary>
    /// On load this returns the element count that ArchiveWriteCount stored.
    /// SelectionArraySerialize depends on this pairing to size the array before reading elements.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint ArchiveReadCount(CArchive* archive);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ArchiveWriteCount(CArchive* archive, uint count);

    [DllImport("", EntryPoint = "?_stricmp@@YAHPBD0@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _stricmp(sbyte* first, sbyte* second);

    /// <summary>
    /// Copies correctly even when the ranges overlap. MemMoveSafe is the only caller in this class,
    /// and it checks pointers and sizes first.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* destination, void* source, uint count);

    /// <summary>
    /// Returns the address of the calling thread's errno, which MemMoveSafe writes its error code
    /// through before calling the invalid-parameter handler.
    /// </summary>
    [DllImport("", EntryPoint = "?_errno@@YAPAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* _errno();

    /// <summary>
    /// Calls the CRT invalid-parameter handler. Depending on the installed handler this may return,
    /// which is why MemMoveSafe still returns an error code after it.
    /// </summary>
    [DllImport("", EntryPoint = "?_invalid_parameter_noinfo@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo();

    [DllImport("", EntryPoint = "?AfxThrowMemoryException@@YGXXZ", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowMemoryException();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CAtlComModule* ComModuleConstruct(ATL.CAtlComModule* module);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ComModuleTerm(ATL.CAtlComModule* module);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ComModuleDestroy(ATL.CAtlComModule* module);

    [DllImport("", EntryPoint = "?free@@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* memory);

    /// <summary>
    /// Nonzero when MFC reports this module as a DLL. PostDllMainConstruct stores this result at
    /// offset 0 to decide both attach and detach.
    /// </summary>
    [DllImport("", EntryPoint = "?AfxIsModuleDll@@YAHXZ", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int AfxIsModuleDll();

    /// <summary>
    /// Called with reason 1 for process attach and 0 for process detach, the standard DllMain
    /// reason values. RawDllMain below takes the same values.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InternalDllMain(HINSTANCE__* instance, uint reason, void* reserved);

    [DllImport("", EntryPoint = "?AfxGetInstanceHandleHelper@@YAPAUHINSTANCE__@@XZ", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* AfxGetInstanceHandleHelper();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int RawDllMain(HINSTANCE__* instance, uint reason, void* reserved);

    [DllImport("", EntryPoint = "?__FrameUnwindFilter@@YAHPAU_EXCEPTION_POINTERS@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    [DllImport("", EntryPoint = "?__current_exception_context@@YAPAPAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception_context();

    [DllImport("", EntryPoint = "?terminate@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    [DllImport("", EntryPoint = "?__current_exception@@YAPAPAU__ExceptionPtr@@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Runs CRT termination work without ending the process. DefaultDomainExitCallback calls it
    /// only when hn is set.
    /// </summary>
    [DllImport("", EntryPoint = "?_cexit@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("", EntryPoint = "?abort@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Assigns one native struct to another member by member and returns e so calls can chain. Each
    /// string member goes through StringAssign rather than a raw copy of its 4 bytes, and the two
    /// trailing ints are copied as plain values.
    /// </summary>
    internal static unsafe tagEXECDATA* ExecDataAssign(tagEXECDATA* e, tagEXECDATA* source)
    {
      // The first string member sits at offset 0, so the struct pointers themselves serve as the
      // string addresses.
      Module1.StringAssign((ATL.x*) e, (ATL.x*) source);
      // Five string members sit 4 bytes apart at offsets 0 to 16, followed by two ints at 20 and
      // 24. The layout must match the native struct.
      Module1.StringAssign((ATL.x*) ((IntPtr) e + 4).ToPointer(), (ATL.x*) ((IntPtr) source + 4).ToPointer());
      Module1.StringAssign((ATL.x*) ((IntPtr) e + 8).ToPointer(), (ATL.x*) ((IntPtr) source + 8).ToPointer());
      Module1.StringAssign((ATL.x*) ((IntPtr) e + 12).ToPointer(), (ATL.x*) ((IntPtr) source + 12).ToPointer());
      Module1.StringAssign((ATL.x*) ((IntPtr) e + 16).ToPointer(), (ATL.x*) ((IntPtr) source + 16).ToPointer());
      *(int*) ((IntPtr) e + 20).ToPointer() = *(int*) ((IntPtr) source + 20).ToPointer();
      *(int*) ((IntPtr) e + 24).ToPointer() = *(int*) ((IntPtr) source + 24).ToPointer();
      return e;
    }

    /// <summary>
    /// Performs exactly the same assignments at the same offsets as ExecDataAssign. A change to the
    /// struct layout has to be made in both methods.
    /// </summary>
    internal static unsafe tagEXECDATA* ExecDataCopy(tagEXECDATA* e, tagEXECDATA* source)
    {
      Module1.StringAssign((ATL.x*) e, (ATL.x*) source);
      Module1.StringAssign((ATL.x*) ((IntPtr) e + 4).ToPointer(), (ATL.x*) ((IntPtr) source + 4).ToPointer());
      Module1.StringAssign((ATL.x*) ((IntPtr) e + 8).ToPointer(), (ATL.x*) ((IntPtr) source + 8).ToPointer());
      Module1.StringAssign((ATL.x*) ((IntPtr) e + 12).ToPointer(), (ATL.x*) ((IntPtr) source + 12).ToPointer());
      Module1.StringAssign((ATL.x*) ((IntPtr) e + 16).ToPointer(), (ATL.x*) ((IntPtr) source + 16).ToPointer());
      *(int*) ((IntPtr) e + 20).ToPointer() = *(int*) ((IntPtr) source + 20).ToPointer();
      *(int*) ((IntPtr) e + 24).ToPointer() = *(int*) ((IntPtr) source + 24).ToPointer();
      return e;
    }

    /// <summary>
    /// Only the int at offset 4 is copied, and the first 4 bytes of e are left as they were.
    /// SetInstanceShowErrorOnce writes this same int.
    /// </summary>
    internal static unsafe CVallaZoReportingInstance* ReportingInstanceAssign(
      CVallaZoReportingInstance* e,
      CVallaZoReportingInstance* source)
    {
      *(int*) ((IntPtr) e + 4).ToPointer() = *(int*) ((IntPtr) source + 4).ToPointer();
      return e;
    }

    /// <summary>
    /// Identical to ReportingInstanceAssign: one int at offset 4 is copied and e is returned.
    /// </summary>
    internal static unsafe CVallaZoReportingInstance* ReportingInstanceCopy(
      CVallaZoReportingInstance* e,
      CVallaZoReportingInstance* source)
    {
      *(int*) ((IntPtr) e + 4).ToPointer() = *(int*) ((IntPtr) source + 4).ToPointer();
      return e;
    }

    /// <summary>
    /// Nothing is copied and source is not read. The method just returns e, as does
    /// ReportingUtilitiesCopy.
    /// </summary>
    internal static unsafe CTelvaRel* ReportingUtilitiesAssign(
      CTelvaRel* e,
      CTelvaRel* source)
    {
      return e;
    }

    internal static unsafe CTelvaRel* ReportingUtilitiesCopy(
      CTelvaRel* e,
      CTelvaRel* source)
    {
      return e;
    }

    internal static unsafe void SetWindowHandles(
      CClassicNewReportsReportingInstance* e,
      HWND__* hWndStatusBarPreview,
      HWND__* hWndMain,
      HWND__* hWndProgress)
    {
    }

    internal static unsafe void SetFlags(
      CClassicNewReportsReportingInstance* e,
      uint dFlags)
    {
    }

    internal static unsafe void SetRepAppData(
      CClassicNewReportsReportingInstance* e,
      tagREPDATA* lpRepAppData)
    {
    }

    /// <summary>
    /// Only strRepsPath is used. Neither e nor pSeln is read.
    /// </summary>
    internal static unsafe void SetSelection(
      CClassicNewReportsReportingInstance* e,
      CStringArray* pSeln,
      ATL.x* strRepsPath)
    {
      // The path string is destroyed here, so the caller must not use or destroy strRepsPath after
      // this call.
      Module1.StringDestroy(strRepsPath);
    }

    /// <summary>
    /// Answers one availability query by creating a bridge, asking no, and deleting the bridge
    /// again. The result is 1 or 0, never another value.
    /// </summary>
    internal static unsafe int IsReportingAvailable(CClassicNewReportsReportingInstance* e)
    {
      int available = 0;
      // The bridge is a 40-byte block. The same size must be used for every allocation and delete
      // of it.
      CVallaZoReportingBridge* memory = (CVallaZoReportingBridge*) Module1.@new(40U);
      CVallaZoReportingBridge* bridge;
      try
      {
        // Construction runs only on a non-null block. When the allocation returned null, bridge is
        // left null.
        bridge = memory != null ? Module1.BridgeConstruct(memory) : null;
      }
      catch
      {
        // The block is freed with the same 40-byte size it was allocated with, and the original
        // exception then continues unchanged.
        Module1.@delete((void*) memory, 40U);
        throw;
      }
      // Reporting counts as available only when the call returns exactly 1. Any other value gives
      // 0.
      if (Module1.no(bridge) == 1)
        available = 1;
      Module1.@delete((void*) bridge, 40U);
      return available;
    }

    /// <summary>
    /// Converts the selection string objects into a temporary array of C string pointers. Each one
    /// is checked through ny first, then the array, the count and the four text arguments go to nw.
    /// The result is 1 only when every selection passed and nw reported success.
    /// </summary>
    internal static unsafe int RunSelectedReports(
      CClassicNewReportsReportingInstance* e,
      ATL.x* strSelection,
      int iCount,
      sbyte* strReportsDirectory,
      sbyte* strName,
      sbyte* strSummary,
      sbyte* strDirectory)
    {
      // Starts at 1 and can only fall to 0. Once any selection fails, nw is not called for this
      // run.
      int allValid = 1;
      bool succeeded = false;
      // Same allocate-then-construct pattern as IsReportingAvailable, with the same 40-byte size
      // used again for the final delete.
      CVallaZoReportingBridge* memory = (CVallaZoReportingBridge*) Module1.@new(40U);
      CVallaZoReportingBridge* bridge;
      try
      {
        bridge = memory != null ? Module1.BridgeConstruct(memory) : null;
      }
      catch
      {
        Module1.@delete((void*) memory, 40U);
        throw;
      }
      // The byte count for iCount 4-byte pointers. Counts above 1073741823 would overflow
      // iCount*4, so they become -1, which as uint is a request too large to satisfy. For example,
      // 3 selections need 12 bytes.
      int byteCount = (uint) iCount <= 1073741823U ? iCount << 2 : -1;
      // The array has one slot per selection. Slots for rejected selections stay unset, but nw
      // never reads them, because it runs only when allValid is still 1.
      sbyte** selections = (sbyte**) Module1.NewArray((uint) byteCount);
      // With iCount 0 the loop does not run, allValid stays 1, and nw is called with an empty
      // array and a count of 0.
      for (int index = 0; index < iCount; ++index)
      {
        // Each element of strSelection is a 4-byte string object, hence the stride of index*4.
        ATL.y* selection = (ATL.y*) ((IntPtr) strSelection + index * 4).ToPointer();
        // Every selection is checked. A single invalid one sets allValid to 0 and blocks the whole
        // run, though checking continues.
        if (Module1.ny(bridge, Module1.GetStringPointer(selection, 0)) != 1)
          allValid = 0;
        else
          selections[index] = Module1.GetStringPointer(selection, 0);
      }
      // The run happens only if all selections passed. Otherwise the result is 0 and the bridge is
      // still freed.
      if (allValid == 1)
        succeeded = Module1.nw(bridge, selections, iCount, strReportsDirectory, strName, strSummary, strDirectory);
      // The array only borrows string pointers from strSelection. Deleting it does not free the
      // strings.
      Module1.DeleteArray((void*) selections);
      Module1.@delete((void*) bridge, 40U);
      return succeeded ? 1 : 0;
    }

    internal static unsafe int GetReportType(CClassicNewReportsReportingInstance* e)
    {
      // The fields are read at fixed native offsets: type 12, id 16, name 20, path 24, flags 28
      // and options 56.
      return *(int*) ((IntPtr) e + 12).ToPointer();
    }

    /// <summary>
    /// Offset 16 follows the type at 12. The remaining getters read 20, 24, 28 and 56 in the same
    /// way.
    /// </summary>
    internal static unsafe int GetReportId(CClassicNewReportsReportingInstance* e)
    {
      return *(int*) ((IntPtr) e + 16).ToPointer();
    }

    internal static unsafe sbyte* GetReportName(CClassicNewReportsReportingInstance* e)
    {
      return Module1.GetStringPointer((ATL.y*) ((IntPtr) e + 20).ToPointer());
    }

    internal static unsafe sbyte* GetReportPath(CClassicNewReportsReportingInstance* e)
    {
      return Module1.GetStringPointer((ATL.y*) ((IntPtr) e + 24).ToPointer());
    }

    internal static unsafe int GetReportFlags(CClassicNewReportsReportingInstance* e)
    {
      return *(int*) ((IntPtr) e + 28).ToPointer();
    }

    internal static unsafe int GetReportOptions(CClassicNewReportsReportingInstance* e)
    {
      return *(int*) ((IntPtr) e + 56).ToPointer();
    }

    internal static unsafe int GetReportCategory(
      CClassicNewReportsReportingInstance* e,
      int iType)
    {
      // Types 2 and 4 map to fixed categories 11 and 12, type 3 is looked up, and any other type
      // yields -1.
      switch (iType)
      {
        case 2:
          return 11;
        case 3:
          // Type 3 is the only case not fixed here, and its category is whatever ju returns for
          // this instance. For example, iType 4 gives 12 and iType 5 gives -1.
          return Module1.ju(e);
        case 4:
          return 12;
        default:
          return -1;
      }
    }

    internal static unsafe void DestroyFileDialog(CSFileDialog* e)
    {
      Module1.FileDialogDestroy((CFileDialog*) e);
    }

    /// <summary>
    /// Placement-delete counterpart with an empty body. Memory used with placement new belongs to
    /// whoever supplied it, so nothing is released here.
    /// </summary>
    internal static unsafe void @delete(void* pointer, void* place, c.__clr_placement_new_t tag)
    {
    }

    internal static int _AfxInitManaged()
    {
      return 0;
    }

    internal static unsafe uint GetDefaultTimeout(CWinApp* e)
    {
      return 5000;
    }

    internal static unsafe void* GetMainWindowHandle(CWinApp* e)
    {
      return (void*) 0;
    }

    internal static unsafe uint GetIdleCount(CWinApp* e)
    {
      return 0;
    }

    internal static unsafe int SupportsRecovery(CWinApp* e)
    {
      // The flags at offset 172 are single bits: 1 restart, 2 autosave at restart, 4 autosave at
      // interval, 8 reopen previous, 16 restore autosaved, 32 recovery. The results are the masked
      // bit, not 0 or 1.
      return *(int*) ((IntPtr) e + 172).ToPointer() & 32;
    }

    /// <summary>
    /// Nonzero exactly when bit 16 is set. For flags 48, which has bits 16 and 32, this returns 16
    /// and SupportsRecovery returns 32, so callers must test for nonzero rather than compare with
    /// 1.
    /// </summary>
    internal static unsafe int RestoresAutosavedFiles(CWinApp* e)
    {
      return *(int*) ((IntPtr) e + 172).ToPointer() & 16;
    }

    internal static unsafe int ReopensPreviousFiles(CWinApp* e)
    {
      return *(int*) ((IntPtr) e + 172).ToPointer() & 8;
    }

    internal static unsafe int SupportsAutosaveAtInterval(CWinApp* e)
    {
      return *(int*) ((IntPtr) e + 172).ToPointer() & 4;
    }

    internal static unsafe int SupportsAutosaveAtRestart(CWinApp* e)
    {
      return *(int*) ((IntPtr) e + 172).ToPointer() & 2;
    }

    internal static unsafe int SupportsRestart(CWinApp* e)
    {
      // Bit 1 is the only case where the masked result is itself 0 or 1.
      return *(int*) ((IntPtr) e + 172).ToPointer() & 1;
    }

    internal static unsafe void Dump(CObject* e, CDumpContext* dc)
    {
    }

    internal static unsafe void AssertValid(CObject* e)
    {
    }

    internal static unsafe void Serialize(CObject* e, CArchive* ar)
    {
    }

    internal static unsafe void DestroyHeapObject(void* p)
    {
      Module1.@delete(p);
    }

    /// <summary>
    /// Stores reportBase as a 32-bit int at offset 0 and hParent at offset 4, which only fits a
    /// 32-bit process. Only the raw values are kept, with no copy of what they point to.
    /// </summary>
    internal static unsafe CVallaZoReportBrowserBridge* BrowserBridgeConstruct(
      CVallaZoReportBrowserBridge* e,
      void* hParent,
      IReportBase* reportBase)
    {
      *(int*) e = (int) reportBase;
      *(int*) ((IntPtr) e + 4).ToPointer() = (int) hParent;
      return e;
    }

    internal static unsafe void BrowserBridgeDestroy(CVallaZoReportBrowserBridge* e)
    {
    }

    internal static int IsBrowserOpen()
    {
      return CVallaZoReportBrowserHost.IsOpen();
    }

    internal static void ActivateBrowser()
    {
      CVallaZoReportBrowserHost.Activate();
    }

    [SecuritySafeCritical]
    internal static unsafe IReportDesignerRegistrationService RegistrationServiceGet(at* e)
    {
      // Returns null when the handle currently targets nothing. The cast throws if the target is
      // another type.
      return (IReportDesignerRegistrationService) GCHandle.FromIntPtr(new IntPtr(*(int*) e)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe at* RegistrationServiceSet(
      at* e,
      IReportDesignerRegistrationService value)
    {
      // The slot holds a GCHandle as a 32-bit int, so this layout assumes a 32-bit process.
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      // Retargets the existing handle in place. The int in the slot does not change, so every
      // holder of that handle value sees the new object.
      gcHandle.Target = (object) value;
      return e;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void RegistrationServiceFree(at* e)
    {
      // Freeing the handle lets its target be collected. Zeroing the slot afterwards means a later
      // Get, Set or Free fails inside GCHandle.FromIntPtr, which throws for a zero handle, instead
      // of using a released handle.
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Free();
      *(int*) e = 0;
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores its value as a 32-bit int in the first
    /// 4 bytes of e. Alloc has to run before Get or Set, and Free exactly once afterwards. Until
    /// the first Set, Get returns null.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe at* RegistrationServiceAlloc(at* e)
    {
      *(int*) e = GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToInt32();
      return e;
    }

    /// <summary>
    /// Same slot pattern as the registration service helpers, here for an IReportingEngineSite
    /// target. The cast throws if the handle holds another type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IReportingEngineSite EngineSiteGet(au* e)
    {
      return (IReportingEngineSite) GCHandle.FromIntPtr(new IntPtr(*(int*) e)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe au* EngineSiteSet(
      au* e,
      IReportingEngineSite value)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Target = (object) value;
      return e;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void EngineSiteFree(au* e)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Free();
      *(int*) e = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe au* EngineSiteAlloc(au* e)
    {
      *(int*) e = GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToInt32();
      return e;
    }

    /// <summary>
    /// Same slot pattern for a ReportingEngine target. A null target casts to null without error.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ReportingEngine EngineGet(av* e)
    {
      return (ReportingEngine) GCHandle.FromIntPtr(new IntPtr(*(int*) e)).Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe av* EngineSet(
      av* e,
      ReportingEngine value)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Target = (object) value;
      return e;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void EngineFree(av* e)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Free();
      *(int*) e = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe av* EngineAlloc(av* e)
    {
      *(int*) e = GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToInt32();
      return e;
    }

    /// <summary>
    /// Same slot pattern for an IReportingEngineHost target, with the same Alloc, Set and Free
    /// order.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe IReportingEngineHost EngineHostGet(aw* e)
    {
      return (IReportingEngineHost) GCHandle.FromIntPtr(new IntPtr(*(int*) e)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe aw* EngineHostSet(
      aw* e,
      IReportingEngineHost value)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Target = (object) value;
      return e;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void EngineHostFree(aw* e)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Free();
      *(int*) e = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe aw* EngineHostAlloc(aw* e)
    {
      *(int*) e = GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToInt32();
      return e;
    }

    /// <summary>
    /// This slot type has no Set helper. Its handle receives its target once, in BrowserHostAlloc,
    /// and keeps it until BrowserHostFree.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CVallaZoReportBrowserHost BrowserHostGet(ax* e)
    {
      return (CVallaZoReportBrowserHost) GCHandle.FromIntPtr(new IntPtr(*(int*) e)).Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void BrowserHostFree(ax* e)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Free();
      *(int*) e = 0;
    }

    /// <summary>
    /// Unlike the null-target Alloc helpers, this allocates the handle with value as its target. A
    /// normal GCHandle keeps value reachable until BrowserHostFree releases it.
    /// </summary>
    internal static unsafe ax* BrowserHostAlloc(
      ax* e,
      CVallaZoReportBrowserHost value)
    {
      *(int*) e = GCHandle.ToIntPtr(GCHandle.Alloc((object) value)).ToInt32();
      return e;
    }

    internal static unsafe void ExceptionLinkDestroy(AFX_EXCEPTION_LINK* e)
    {
      // The link itself is not released here. Destroying it only calls AfxTryCleanup.
      Module1.AfxTryCleanup();
    }

    internal static unsafe uint StartLogging(void* lpParam)
    {
      // A thread-start shaped entry point. The exit code is always 0, whatever logging does.
      Module1.ReportingSdkStartLogging(Module1.ReportingSdkInstance());
      return 0;
    }

    internal static unsafe ATL.x* StringArrayElementAt(
      CStringArray* e,
      int nIndex)
    {
      // The bounds are 0 <= nIndex < size, where the size is at offset 8 and the data pointer at
      // offset 4. Out-of-range indexes throw invalid argument and never return.
      if (nIndex >= 0 && nIndex < *(int*) ((IntPtr) e + 8).ToPointer())
        return (ATL.x*) (nIndex * 4 + *(int*) ((IntPtr) e + 4).ToPointer());
      // AfxThrowInvalidArgException raises an MFC exception and does not return. The null return
      // only completes the method's signature.
      Module1.AfxThrowInvalidArgException();
      return (ATL.x*) null;
    }

    /// <summary>
    /// The size at offset 8 is the same field that StringArrayElementAt checks indexes against and
    /// StringArrayGetCount reads.
    /// </summary>
    internal static unsafe int StringArrayGetSize(CStringArray* e)
    {
      return *(int*) ((IntPtr) e + 8).ToPointer();
    }

    internal static unsafe CReportSelectionsArray* GetReportSelections()
    {
      // Lazily creates a single shared selections array on first use and returns that same
      // instance afterwards. The check is not locked.
      if (Module1.gm == null)
      {
        // The 24 bytes requested here are the block mq constructs into. On failure the same block
        // is what DestroyHeapObject releases.
        CReportSelectionsArray* memory = (CReportSelectionsArray*) Module1.@new(24U);
        CReportSelectionsArray* instance;
        try
        {
          instance = memory != null ? Module1.mq(memory) : null;
        }
        catch
        {
          // On a failed construction the 24-byte block is released through the unwind helper
          // before rethrowing, so gm stays null and the next call retries.
          Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.DestroyHeapObject, (void*) memory);
          throw;
        }
        // gm is assigned only after construction has finished, so within one thread no caller
        // receives a partly built instance.
        Module1.gm = instance;
      }
      return Module1.gm;
    }

    /// <summary>
    /// Writes the int at offset 20, the last 4 bytes of the 24-byte block that GetReportSelections
    /// allocates.
    /// </summary>
    internal static unsafe void SetPreUpdate(
      CReportSelectionsArray* e,
      int bIsPreUpdate)
    {
      *(int*) ((IntPtr) e + 20).ToPointer() = bIsPreUpdate;
    }

    internal static unsafe int SelectionArrayGetSize(bh* e)
    {
      return *(int*) ((IntPtr) e + 8).ToPointer();
    }

    internal static unsafe CReportSelection** SelectionArrayElementAt(
      bh* e,
      int nIndex)
    {
      // Same bounds rule as StringArrayElementAt. Elements are 4-byte pointers.
      if (nIndex >= 0 && nIndex < *(int*) ((IntPtr) e + 8).ToPointer())
        return (CReportSelection**) (nIndex * 4 + *(int*) ((IntPtr) e + 4).ToPointer());
      Module1.AfxThrowInvalidArgException();
      return (CReportSelection**) null;
    }

    internal static unsafe void SelectionArrayRemoveAt(bh* e, int nIndex, int nCount)
    {
      // The sum is computed before validation, so a wrapped value is caught by the end >= checks
      // below. For example, nIndex 2147483000 and nCount 1000 wrap end to -2147483296, which fails
      // end >= nIndex.
      int end = nIndex + nCount;
      // The range [nIndex, nIndex+nCount) must lie within the size. The end >= checks catch int
      // overflow of nIndex+nCount. Any violation throws an invalid-argument exception.
      if (nIndex >= 0 && nCount >= 0)
      {
        int size = *(int*) ((IntPtr) e + 8).ToPointer();
        if (end <= size && end >= nIndex && end >= nCount)
        {
          // The elements after the removed range slide down. For example, with size 10, nIndex 2
          // and nCount 3, 5 elements move from slot 5 to slot 2.
          int moveCount = size - end;
          if (moveCount != 0)
          {
            int data = *(int*) ((IntPtr) e + 4).ToPointer();
            // The moved byte count is passed as both destination and source size, so MemMoveSafe's
            // size check passes here. Only its null-pointer checks can fail.
            uint byteCount = (uint) (moveCount * 4);
            // Destination is the first removed slot and source the first slot after the range.
            // With nIndex 2 and end 5 on data at address D, the call moves from D+20 to D+8.
            int result = Module1.MemMoveSafe((void*) (nIndex * 4 + data), byteCount, (void*) (end * 4 + data), byteCount);
            // The errno results are mapped to MFC exceptions: 12 (no memory) throws a memory
            // exception and everything else throws invalid argument. 80 is treated like success.
            if (result != 0 && result != 80)
            {
              if (result == 12)
                Module1.AfxThrowMemoryException();
              if (result == 12 || result == 22 || result == 34)
                Module1.AfxThrowInvalidArgException();
              Module1.AfxThrowInvalidArgException();
            }
          }
          *(int*) ((IntPtr) e + 8).ToPointer() = *(int*) ((IntPtr) e + 8).ToPointer() - nCount;
          // Before returning, the size has dropped by nCount whether or not anything moved. With
          // size 10, nIndex 7 and nCount 3, moveCount is 0, no bytes move and the size becomes 7.
          // The removed slots are not cleared.
          return;
        }
      }
      Module1.AfxThrowInvalidArgException();
    }

    internal static unsafe void SelectionArraySerialize(bh* e, CArchive* archive)
    {
      // Bit 1 of the archive mode at offset 24 marks loading. When storing, the count is written
      // first; when loading, the array is resized to the read count before the elements are
      // filled.
      if ((*(int*) ((IntPtr) archive + 24).ToPointer() & 1) == 0)
        Module1.ArchiveWriteCount(archive, (uint) *(int*) ((IntPtr) e + 8).ToPointer());
      else
        Module1.ni(e, (int) Module1.ArchiveReadCount(archive), -1);
      // Offsets 4 and 8 are read after either branch. On load they therefore reflect the buffer
      // and count as left by ni, not their earlier values.
      Module1.SerializeSelectionElements(archive, (CReportSelection**) *(int*) ((IntPtr) e + 4).ToPointer(), *(int*) ((IntPtr) e + 8).ToPointer());
    }

    internal static unsafe void SerializeSelectionElements(CArchive* ar, CReportSelection** pElements, int nCount)
    {
      // A null buffer is allowed only with a count of 0.
      if (nCount != 0 && pElements == null)
        Module1.AfxThrowInvalidArgException();
      // Elements travel as raw 4-byte values. Only the pointers themselves pass through the
      // archive, not the objects they point to.
      uint remaining = (uint) nCount;
      CReportSelection** current = pElements;
      if ((*(int*) ((IntPtr) ar + 24).ToPointer() & 1) == 0)
      {
        while (remaining > 0U)
        {
          // Transfers go in chunks of at most 536870911 elements, so chunk*4 stays within uint.
          // For example, 600000000 elements go as 536870911 then 63129089.
          uint chunk = remaining >= 536870911U ? 536870911U : remaining;
          Module1.ArchiveWrite(ar, (void*) current, chunk * 4U);
          remaining -= chunk;
          // current advances by the bytes just written, so the next chunk starts right after them.
          current = (CReportSelection**) ((IntPtr) current + (int) (chunk * 4U)).ToPointer();
        }
      }
      else
      {
        while (remaining > 0U)
        {
          uint chunk = remaining >= 536870911U ? 536870911U : remaining;
          uint bytes = chunk * 4U;
          // A short read throws archive exception cause 3 rather than leaving a partly filled
          // array unnoticed.
          if (Module1.ArchiveRead(ar, (void*) current, bytes) != bytes)
          {
            Module1.AfxThrowArchiveException(3, (sbyte*) null);
            return;
          }
          remaining -= chunk;
          current = (CReportSelection**) ((IntPtr) current + (int) bytes).ToPointer();
        }
      }
    }

    internal static unsafe void ValidateObject(CObject* e)
    {
    }

    /// <summary>
    /// Returns 0 or an errno value, 22 for a null pointer and 34 for a destination that is too
    /// small, and stores the same value in errno. SelectionArrayRemoveAt converts these codes into
    /// MFC exceptions.
    /// </summary>
    internal static unsafe int MemMoveSafe(
      void* _Destination,
      uint _DestinationSize,
      void* _Source,
      uint _SourceSize)
    {
      // Moving zero bytes succeeds even with null pointers.
      if (_SourceSize == 0U)
        return 0;
      if (_Destination == null)
      {
        *Module1._errno() = 22;
        Module1._invalid_parameter_noinfo();
        return 22;
      }
      if (_Source == null)
      {
        *Module1._errno() = 22;
        Module1._invalid_parameter_noinfo();
        return 22;
      }
      // The destination must hold at least the source length. Otherwise errno 34 is set and
      // nothing is copied.
      if (_DestinationSize < _SourceSize)
      {
        *Module1._errno() = 34;
        Module1._invalid_parameter_noinfo();
        return 34;
      }
      // memmove is used because the ranges may overlap, as when removing array elements in place.
      Module1.memmove(_Destination, _Source, _SourceSize);
      return 0;
    }

    internal static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
    {
      // args.Name is a full display name. AssemblyName parses it so that only the simple name
      // forms the file name, and version, culture and key token are ignored.
      AssemblyName assemblyName = new AssemblyName(args.Name);
      // Only assembly names starting with "Sage." are looked up beside this module. Returning null
      // for other names lets the default probing continue.
      if (assemblyName.Name.StartsWith("Sage."))
      {
        // Location is the path of the executing assembly, so the search directory is wherever this
        // module was loaded from, independent of the process working directory.
        string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        string path = Path.Combine(directoryName, assemblyName.Name + ".dll");
        // A .dll next to this module is preferred. The same name with .exe is the fallback.
        if (File.Exists(path))
          return Assembly.LoadFile(path);
        // For a requested simple name A.B, the lookup tries A.B.dll and then A.B.exe in that same
        // directory.
        string path1 = Path.ChangeExtension(path, ".exe");
        if (File.Exists(path1))
          return Assembly.LoadFile(path1);
      }
      // A null result tells the runtime this handler did not resolve the name.
      return (Assembly) null;
    }

    /// <summary>
    /// Prepares a bridge in memory the caller allocated. It subscribes ResolveAssembly and clears
    /// the byte at offset 36, which SetShowErrorOnce later writes as a bool. No other byte of the
    /// 40-byte block is written here.
    /// </summary>
    internal static unsafe CVallaZoReportingBridge* BridgeConstruct(CVallaZoReportingBridge* e)
    {
      // Every construction adds another handler. Handlers are never removed in the code shown, so
      // repeated bridges stack duplicate subscriptions; each returns the same result.
      AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Module1.ResolveAssembly);
      *(sbyte*) ((IntPtr) e + 36).ToPointer() = (sbyte) 0;
      return e;
    }

    internal static unsafe void SetShowErrorOnce(
      CVallaZoReportingBridge* e,
      int bShowErrorOnce)
    {
      *(bool*) ((IntPtr) e + 36).ToPointer() = bShowErrorOnce != 0;
    }

    /// <summary>
    /// The accessors read a fixed layout: offsets 0 and 4 hold C string pointers stored as 32-bit
    /// ints, 8 and 12 hold ints, and 16 and 17 hold single-byte flags.
    /// </summary>
    internal static unsafe sbyte* GetBridgeName(CVallaZoReportingBridge* e)
    {
      return (sbyte*) *(int*) e;
    }

    internal static unsafe sbyte* GetBridgeDirectory(CVallaZoReportingBridge* e)
    {
      return (sbyte*) *(int*) ((IntPtr) e + 4).ToPointer();
    }

    internal static unsafe int GetBridgeValue(CVallaZoReportingBridge* e)
    {
      return *(int*) ((IntPtr) e + 8).ToPointer();
    }

    internal static unsafe int GetBridgeOption(CVallaZoReportingBridge* e)
    {
      return *(int*) ((IntPtr) e + 12).ToPointer();
    }

    internal static unsafe int IsBridgeFlagSet(CVallaZoReportingBridge* e)
    {
      // Any nonzero byte counts as set. The result is normalized to 0 or 1.
      return *(byte*) ((IntPtr) e + 16).ToPointer() == (byte) 0 ? 0 : 1;
    }

    internal static unsafe int IsBridgeSecondFlagSet(CVallaZoReportingBridge* e)
    {
      return *(byte*) ((IntPtr) e + 17).ToPointer() == (byte) 0 ? 0 : 1;
    }

    [SecuritySafeCritical]
    internal static unsafe PayrollReportingHost ReportingHostGet(bi* e)
    {
      return (PayrollReportingHost) GCHandle.FromIntPtr(new IntPtr(*(int*) e)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReportingHostFree(bi* e)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Free();
      *(int*) e = 0;
    }

    /// <summary>
    /// Like BrowserHostAlloc, this gives the handle its target at allocation time. A normal
    /// GCHandle keeps value reachable until ReportingHostFree releases it and zeroes the slot.
    /// </summary>
    internal static unsafe bi* ReportingHostAlloc(
      bi* e,
      PayrollReportingHost value)
    {
      *(int*) e = GCHandle.ToIntPtr(GCHandle.Alloc((object) value)).ToInt32();
      return e;
    }

    /// <summary>
    /// Zeroes each field at its native offset: ints at 0, 4, 12, 28 and 32, and shorts at 8, 10 and
    /// 16 through 26. Together these cover bytes 0 to 35 without gaps or overlaps, so the order of
    /// the writes does not matter.
    /// </summary>
    internal static unsafe tagREPDATA* RepDataConstruct(tagREPDATA* e)
    {
      *(int*) e = 0;
      *(int*) ((IntPtr) e + 4).ToPointer() = 0;
      *(short*) ((IntPtr) e + 8).ToPointer() = (short) 0;
      *(short*) ((IntPtr) e + 10).ToPointer() = (short) 0;
      *(int*) ((IntPtr) e + 12).ToPointer() = 0;
      *(int*) ((IntPtr) e + 32).ToPointer() = 0;
      *(short*) ((IntPtr) e + 16).ToPointer() = (short) 0;
      *(short*) ((IntPtr) e + 18).ToPointer() = (short) 0;
      *(short*) ((IntPtr) e + 20).ToPointer() = (short) 0;
      *(short*) ((IntPtr) e + 22).ToPointer() = (short) 0;
      *(short*) ((IntPtr) e + 24).ToPointer() = (short) 0;
      *(short*) ((IntPtr) e + 26).ToPointer() = (short) 0;
      *(int*) ((IntPtr) e + 28).ToPointer() = 0;
      return e;
    }

    /// <summary>
    /// Writes the same int at offset 4 that ReportingInstanceAssign copies. The value is stored as
    /// given and is not normalized to 0 or 1.
    /// </summary>
    internal static unsafe void SetInstanceShowErrorOnce(
      CVallaZoReportingInstance* e,
      int bShowErrorOnce)
    {
      *(int*) ((IntPtr) e + 4).ToPointer() = bShowErrorOnce;
    }

    /// <summary>
    /// Reads the same size field at offset 8 as StringArrayGetSize.
    /// </summary>
    internal static unsafe int StringArrayGetCount(CStringArray* e)
    {
      return *(int*) ((IntPtr) e + 8).ToPointer();
    }

    internal static unsafe void RegisterExitHandler()
    {
      // The callback goes on the managed exit list and runs when that list is processed.
      Module1._atexit_m((delegate*<void>) &Module1.ot);
    }

    internal static unsafe PostDllMain* PostDllMainConstruct(PostDllMain* e)
    {
      *(int*) e = 0;
      *(int*) e = Module1.AfxIsModuleDll();
      // Offset 0 already holds the AfxIsModuleDll result. Offset 4 receives this instance handle
      // as a 32-bit int, the value PostDllMainDestroy later passes to detach.
      HINSTANCE__* instance = Module1.AfxGetInstanceHandleHelper();
      *(int*) ((IntPtr) e + 4).ToPointer() = (int) instance;
      // Native DllMain attach runs only when this module is a DLL. The flag stored at offset 0
      // makes the destructor detach only in that same case.
      if (*(int*) e != 0)
        Module1.InternalDllMain(instance, 1U, (void*) null);
      return e;
    }

    internal static unsafe void PostDllMainDestroy(PostDllMain* e)
    {
      if (*(int*) e == 0)
        return;
      // Detach uses the instance handle saved at construction.
      Module1.InternalDllMain((HINSTANCE__*) *(int*) ((IntPtr) e + 4).ToPointer(), 0U, (void*) null);
    }

    /// <summary>
    /// Runs RawDllMain attach only. Unlike RawDllMainAttach, it registers no detach callback.
    /// </summary>
    internal static unsafe PostRawDllMain* PostRawDllMainConstruct(PostRawDllMain* e)
    {
      Module1.RawDllMain((HINSTANCE__*) null, 1U, (void*) null);
      return e;
    }

    internal static unsafe void RawDllMainAttach()
    {
      Module1.RawDllMain((HINSTANCE__*) null, 1U, (void*) null);
      // Detach is registered as an exit callback right after attach, so the two are paired.
      Module1._atexit_m((delegate*<void>) &Module1.RawDllMainDetach);
    }

    internal static unsafe void RawDllMainDetach()
    {
      Module1.RawDllMain((HINSTANCE__*) null, 0U, (void*) null);
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
    internal static unsafe int ExceptionTerminateFilter(_EXCEPTION_POINTERS* pExPtrs)
    {
      // The first field of EXCEPTION_POINTERS is the exception record. Only records whose code
      // matches the C++ exception code are handled; anything else returns 0 so other filters see
      // it.
      EHExceptionRecord* record = (EHExceptionRecord*) *(int*) pExPtrs;
      if (*(int*) record != -529697949)
        return 0;
      *(int*) Module1.__current_exception() = (int) record;
      *(int*) Module1.__current_exception_context() = *(int*) ((IntPtr) pExPtrs + 4).ToPointer();
      // A matching C++ exception is published as the current exception and context before
      // terminate, so terminate handlers can inspect it.
      Module1.terminate();
      return 0;
    }

    /// <summary>
    /// Both exceptions are kept. innerException is the original load failure and nestedException
    /// the failure during cleanup, which Cleanup passes as null when the thrown object was not an
    /// Exception.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
      throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
      throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
      throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// DomainUnload runs only because InitializeUninitializer registers it through this method.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
      b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static unsafe Guid ToGuid(_GUID* guid)
    {
      // The fields are read in GUID order: a 4-byte value, two 2-byte values, then 8 single bytes.
      return new Guid((uint) *(int*) guid, *(ushort*) ((IntPtr) guid + 4), *(ushort*) ((IntPtr) guid + 6), *(byte*) ((IntPtr) guid + 8), *(byte*) ((IntPtr) guid + 9), *(byte*) ((IntPtr) guid + 10), *(byte*) ((IntPtr) guid + 11), *(byte*) ((IntPtr) guid + 12), *(byte*) ((IntPtr) guid + 13), *(byte*) ((IntPtr) guid + 14), *(byte*) ((IntPtr) guid + 15));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
      // Reasons 0 and 1 mean native DllMain is still running, and managed code must not be run
      // under the loader lock.
      switch (Module1.__scrt_native_dllmain_reason)
      {
        case 0:
        case 1:
          return false;
        default:
          return true;
      }
    }

    [SecuritySafeCritical]
    internal static unsafe int NoOpCallback(void* cookie)
    {
      // The call keeps this method from being optimized to nothing. The callback has no effect and
      // returns 0.
      GC.KeepAlive((object) int.MaxValue);
      return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsNativeInitialization()
    {
      // Native init is needed when the first part is set and hj is not, or when the second part is
      // set, hq is not, and native startup has not begun.
      return Module1.pj() && !Module1.hj || Module1.pk() && !Module1.hq && Module1.__scrt_current_native_startup_state == __scrt_native_startup_state.not_initialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeInitialized()
    {
      return Module1.hh;
    }

    /// <summary>
    /// Each Reset method puts one state field back to its starting value. None of them touches hk,
    /// the lock or the exit lists.
    /// </summary>
    internal static void ResetDomainInitialized()
    {
      Module1.domainInitialized = 0;
    }

    internal static void ResetDomainUninitialized()
    {
      Module1.domainUninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
      Module1.isDefaultDomain = false;
    }

    internal static void ResetInitializedPerAppDomain()
    {
      Module1.initializedPerAppDomain = b.Progress.NotStarted;
    }

    internal static void ResetInitializedPerProcess()
    {
      Module1.initializedPerProcess = b.Progress.NotStarted;
    }

    internal static void ResetInitializedVtables()
    {
      Module1.initializedVtables = b.Progress.NotStarted;
    }

    internal static void ResetInitializedNative()
    {
      Module1.initializedNative = b.Progress.NotStarted;
    }

    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* e)
    {
      // The stage message is set before work starts, so a failure inside reports this stage.
      Module1.StringRootSet((bj*) e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
      Module1.pn();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* e)
    {
      // The unload handler must be registered so that DomainUnload runs the exit callbacks and
      // teardown.
      Module1.StringRootSet((bj*) e, "The C++ module failed to load during registration for the unload events.\n");
      Module1.RegisterModuleUninitializer(new EventHandler(Module1.DomainUnload));
    }

    /// <summary>
    /// DomainUnload and Cleanup both run the per-domain callbacks through this method before
    /// deciding whether to tear down.
    /// </summary>
    [SecurityCritical]
    internal static void RunAppExitCallbacks()
    {
      Module1._app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int DefaultDomainExitCallback(void* cookie)
    {
      // Native process state is torn down only if this module started it, and it is then marked
      // not_initialized so a later start can rerun it.
      Module1._exit_callback();
      // hj and hq are cleared whether or not hn was set. Only _cexit and the startup-state reset
      // depend on hn. The cookie argument is not read.
      Module1.hj = false;
      if (Module1.hn)
      {
        Module1._cexit();
        Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.not_initialized;
        Module1.hn = false;
      }
      Module1.hq = false;
      return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void DomainUnload(object A_0, EventArgs A_1)
    {
      // Runs at most once per domain and only after initialization. The Interlocked exchange makes
      // concurrent unload notifications race safely.
      if (Module1.domainInitialized == 0 || Interlocked.Exchange(ref Module1.domainUninitialized, 1) != 0)
        return;
      // The shared counter decides whether this is the last user. Only then does the teardown
      // below run, after the per-domain exit callbacks have been run for every user.
      bool flag = Interlocked.Decrement(ref Module1.hk) == 0;
      Module1.RunAppExitCallbacks();
      // With hk at 2, the first unload decrements it to 1 and returns after its callbacks. The
      // second unload reaches 0 and also calls qe.
      if (!flag)
        return;
      Module1.qe();
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void Cleanup(b.LanguageSupport* e, Exception innerException)
    {
      try
      {
        // This mirrors DomainUnload so that a failed load undoes the increment taken in
        // Initialize.
        bool flag = Interlocked.Decrement(ref Module1.hk) == 0;
        Module1.RunAppExitCallbacks();
        if (!flag)
          return;
        Module1.qe();
      }
      catch (Exception ex)
      {
        // A second failure during cleanup is wrapped together with the original failure rather
        // than replacing it.
        Module1.ThrowNestedModuleLoadException(innerException, ex);
      }
      catch
      {
        // This catch receives any thrown object the typed handler did not. No managed cause is
        // available, so null is passed as the nested exception.
        Module1.ThrowNestedModuleLoadException(innerException, (Exception) null);
      }
    }

    /// <summary>
    /// Allocates the GCHandle slot that holds the current stage message. LanguageSupportDestroy
    /// frees it, so each construction must be paired with one destruction.
    /// </summary>
    [SecurityCritical]
    internal static unsafe b.LanguageSupport* LanguageSupportConstruct(b.LanguageSupport* e)
    {
      Module1.StringRootAlloc((bj*) e);
      return e;
    }

    [SecurityCritical]
    internal static unsafe void LanguageSupportDestroy(b.LanguageSupport* e)
    {
      Module1.StringRootFree((bj*) e);
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void Initialize(b.LanguageSupport* e)
    {
      // Set only inside the finally block, so the increment and the flag are never separated by an
      // asynchronous abort. Cleanup then runs exactly when the counter was raised.
      bool flag = false;
      // PrepareConstrainedRegions prepares the catch and finally handlers ahead of time, so they
      // can run without further preparation when a failure occurs.
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        // This message is the one reported if loading fails at any later step. Later steps
        // overwrite it with a more specific one.
        Module1.StringRootSet((bj*) e, "The C++ module failed to load.\n");
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
        }
        finally
        {
          Interlocked.Increment(ref Module1.hk);
          flag = true;
        }
        // qb runs after the counter has been raised. Any failure from it reaches Cleanup with flag
        // set, and the increment is undone.
        Module1.qb(e);
      }
      catch (Exception ex)
      {
        if (flag)
          Module1.Cleanup(e, ex);
        // Initialization failures are always rethrown as ModuleLoadException carrying the most
        // recent stage message.
        Module1.ThrowModuleLoadException(Module1.StringRootGet((bj*) e), ex);
      }
      catch
      {
        if (flag)
          Module1.Cleanup(e, (Exception) null);
        Module1.ThrowModuleLoadException(Module1.StringRootGet((bj*) e), (Exception) null);
      }
    }

    /// <summary>
    /// Returns the message most recently stored by StringRootSet, or null before the first one.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string StringRootGet(bj* e)
    {
      return (string) GCHandle.FromIntPtr(new IntPtr(*(int*) e)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bj* StringRootSet(
      bj* e,
      string value)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Target = (object) value;
      return e;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void StringRootFree(bj* e)
    {
      GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*) e));
      gcHandle.Free();
      *(int*) e = 0;
    }

    /// <summary>
    /// Same handle-slot pattern as the other null-target Alloc helpers. The first StringRootSet
    /// gives the handle its message.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe bj* StringRootAlloc(bj* e)
    {
      *(int*) e = GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToInt32();
      return e;
    }

    /// <summary>
    /// The stored pointer is rebuilt as a GCHandle and returned boxed as a ValueType.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockHandleValue()
    {
      // Returns null when no lock handle has been stored.
      if (Module1.lockHandle != null)
        return (ValueType) GCHandle.FromIntPtr(new IntPtr(Module1.lockHandle));
      return (ValueType) null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void SetLockObject(object value)
    {
      // The handle is cleared before the new object is stored so that no stale handle is reused.
      Module1.lockHandle = (void*) 0;
      Module1.qq(value);
    }

    /// <summary>
    /// A lock exists when qr returns an object. EnterLock and ExitLock pass that same object to
    /// Monitor.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockCreated()
    {
      return Module1.qr() != null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockReference()
    {
      // The first reference creates the lock object and restarts the count. Each InitializeLock
      // call must be matched by one ReleaseLock.
      if (!Module1.IsLockCreated())
      {
        Module1.SetLockObject(new object());
        Module1.lockRefCount = 0;
      }
      // Two InitializeLock calls leave the count at 2, and the lock is released only by the second
      // ReleaseLock.
      ++Module1.lockRefCount;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RemoveLockReference()
    {
      --Module1.lockRefCount;
      // The lock is released only when the last reference goes.
      if (Module1.lockRefCount != 0)
        return;
      Module1.qs();
    }

    /// <summary>
    /// Monitor.Enter blocks until the current thread owns the object and is reentrant on that
    /// thread, so each enter needs a matching exit.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
      Monitor.Enter(Module1.qr());
    }

    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException if the current thread does not own the
    /// object, so it has to follow a matching EnterLock on the same thread.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
      Monitor.Exit(Module1.qr());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
      bool flag = false;
      // Both Try methods do nothing when no lock exists, so callers must check the return value
      // before assuming exclusion.
      if (Module1.IsLockCreated())
      {
        Module1.EnterLock();
        flag = true;
      }
      return flag;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
      bool flag = false;
      if (Module1.IsLockCreated())
      {
        Module1.ExitLock();
        flag = true;
      }
      return flag;
    }

    /// <summary>
    /// Adds a reference and reports whether a lock now exists. The exit-list initializers allocate
    /// a list only when this returns true.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
      Module1.AddLockReference();
      return Module1.IsLockCreated();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
      Module1.RemoveLockReference();
    }

    /// <summary>
    /// Appends func to an exit list whose begin and end pointers and slot capacity the caller
    /// passes by reference. The list grows in place when full. Returns 0 on success and -1
    /// otherwise.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(
      delegate*<void> func,
      uint* __pexit_list_size,
      delegate*<void>** __ponexitend_e,
      delegate*<void>** __ponexitbegin_e)
    {
      // Returns -1 without touching the list for a null callback or when no lock exists yet.
      if (func == null)
        return -1;
      delegate*<void> registered = null;
      // Holding the lock prevents two registrations from growing or writing the same list at once.
      // Without a lock the call returns -1 and writes nothing.
      if (Module1.TryEnterLock())
      {
        try
        {
          try
          {
            // Both list ends are kept encoded with EncodePointer. They must be decoded before use
            // and re-encoded after every change, or later readers get garbage.
            delegate*<void>* begin = (delegate*<void>*) Module1.DecodePointer((void*) *__ponexitbegin_e);
            delegate*<void>* end = (delegate*<void>*) Module1.DecodePointer((void*) *__ponexitend_e);
            // Both ends are cast to long, so the difference is a distance in bytes. With 5
            // callbacks stored, usedBytes is 20 and the used slot count is 5.
            int usedBytes = (int) ((long) end - (long) begin);
            // Grows only when the used slot count (bytes used divided by 4) is at least the
            // capacity. With 32 slots and 128 bytes used, 31 < 32 holds and the list grows. The
            // unsigned cast makes a capacity of 0 wrap to a huge value, so that case never grows.
            if ((uint) (*(int*) __pexit_list_size - 1) < (uint) usedBytes >> 2)
            {
              try
              {
                uint currentBytes = (uint) (*(int*) __pexit_list_size * 4);
                // Growth is capped at 2048 bytes, which is 512 slots, per call. For example, 32
                // slots (128 bytes) grow to 256 bytes and 64 slots, while 1024 slots (4096 bytes)
                // grow to 6144 bytes and 1536 slots.
                uint increment = currentBytes >= 2048U ? 2048U : currentBytes;
                // ReAllocHGlobal may move the block, so begin and end are rebuilt from the
                // returned address. If it throws OutOfMemoryException, the catch below retries
                // with a smaller size.
                IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr((void*) begin), new IntPtr((int) (currentBytes + increment)));
                end = (delegate*<void>*) ((IntPtr) grown.ToPointer() + usedBytes).ToPointer();
                begin = (delegate*<void>*) grown.ToPointer();
                // The slot count grows by the same amount as the byte size, min(size, 512), so
                // count and bytes stay in step at 4 bytes per slot.
                uint listSize = (uint) *(int*) __pexit_list_size;
                *(int*) __pexit_list_size = (int) (listSize + (512U >= listSize ? listSize : 512U));
              }
              catch (OutOfMemoryException)
              {
                // If doubling fails, this retries with only room for 4 more slots (16 bytes)
                // beyond the current size, recorded as 4 extra slots. It rebases end by the
                // distance the block moved.
                IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr((void*) begin), new IntPtr(*(int*) __pexit_list_size * 4 + 16));
                end = (delegate*<void>*) ((long) grown.ToPointer() - (long) begin + (long) end);
                begin = (delegate*<void>*) grown.ToPointer();
                *(int*) __pexit_list_size = *(int*) __pexit_list_size + 4;
              }
            }
            *end = func;
            // end moves past the new slot by one 4-byte pointer. With end at begin+20 before the
            // call, it is begin+24 afterwards.
            end = (delegate*<void>*) ((IntPtr) end + 4).ToPointer();
            // A non-null value here is the only signal of success. An OutOfMemoryException
            // swallowed below leaves it null, and the call then returns -1.
            registered = func;
            *__ponexitbegin_e = (delegate*<void>*) Module1.EncodePointer((void*) begin);
            *__ponexitend_e = (delegate*<void>*) Module1.EncodePointer((void*) end);
          }
          catch (OutOfMemoryException)
          {
          }
        }
        finally
        {
          // The lock is released on every path that entered it, including when allocation throws.
          Module1.TryExitLock();
        }
        if (registered != null)
          return 0;
      }
      return -1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
      int result = 0;
      // Returns 0 and leaves the list unallocated if the shared lock could not be created.
      if (Module1.InitializeLock())
      {
        // 128 bytes hold exactly 32 four-byte function pointers, matching the capacity set below.
        // These two values must change together.
        IntPtr hglobal = Marshal.AllocHGlobal(128);
        // ia and ie receive the same encoded address, and ib gets the slot count 32, the same
        // starting values the per-domain initializer below uses.
        Module1.ia = (delegate*<void>*) Module1.EncodePointer(hglobal.ToPointer());
        // An empty list has end equal to begin.
        Module1.ie = Module1.ia;
        Module1.ib = 32U;
        result = 1;
      }
      return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
      // Unlike _initatexit_m, this returns 1 even when the lock could not be created, in which
      // case the list stays unallocated.
      if (Module1.InitializeLock())
      {
        IntPtr hglobal = Marshal.AllocHGlobal(128);
        Module1.__onexitbegin_app_domain = (delegate*<void>*) Module1.EncodePointer(hglobal.ToPointer());
        Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
        Module1.__exit_list_size_app_domain = 32U;
      }
      return 1;
    }

    /// <summary>
    /// Returns the handle of the module that declares b.ThisModule. ResolveMethodPointer resolves
    /// its tokens against this module.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle()
    {
      return typeof (b.ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
      ModuleHandle moduleHandle = Module1.GetModuleHandle();
      // The token is carried in the pointer value. It is resolved against this module only.
      RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int) (void*) methodToken);
      // The resolved method's entry point is returned as a raw function pointer.
      // ResolveMethodHandle throws if the token does not name a method in this module.
      return (delegate*<void*>) methodHandle.GetFunctionPointer().ToPointer();
    }
}
