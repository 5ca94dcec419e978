// Stand-in for the native platform's type library interop (CalbeTroPlatform, a tlbimp assembly
// of the native desktop, not in the tree): the registry of configuration add-ins that the common
// options dialog lists, as the platform's COM object "DALRONO.16.Platform.ConfigurationAddInRegistration"
// exposes it. The object itself is created by ProgID, which only the native platform registers.
using System.Runtime.InteropServices;

namespace CalbeTroPlatform
{
    /// <summary>
    /// One registered add-in: the ProgID of its ISBDConfigAddIn class.
    /// </summary>
    [ComImport, Guid("5A3B4E61-6E0D-4C8B-9F0B-2E3A4C6D7E81"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CConfigurationAddIn
    {
        string ProgID { get; }
    }

    /// <summary>
    /// The registered add-ins, by position.
    /// </summary>
    [ComImport, Guid("5A3B4E62-6E0D-4C8B-9F0B-2E3A4C6D7E81"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CConfigurationAddInRegistration
    {
        int Count { get; }
        CConfigurationAddIn this[int index] { get; }
    }
}
