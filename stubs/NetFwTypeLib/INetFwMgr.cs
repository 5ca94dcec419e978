// Stand-in for the Windows Firewall type library interop (NetFwTypeLib, generated from the
// system's firewall COM server, not served here): the firewall manager, its local policy and
// current profile, with the members the support data provider reads. Calls go through IDispatch
// to the "HNetCfg.FwMgr" COM object, which exists on Windows only.
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
    [ComImport]
    [Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwMgr
    {
        [DispId(1)]
        INetFwPolicy LocalPolicy { get; }
    }

    [ComImport]
    [Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwPolicy
    {
        [DispId(1)]
        INetFwProfile CurrentProfile { get; }
    }

    [ComImport]
    [Guid("174A0DDA-E9F9-449D-993B-21AB667CA456")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwProfile
    {
        [DispId(2)]
        bool FirewallEnabled { get; }
    }
}
