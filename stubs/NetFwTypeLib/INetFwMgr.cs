// Stand-in for the Windows Firewall type library interop (NetFwTypeLib, generated from the
// system's firewall COM server, not served here): the firewall manager, its local policy and
// current profile, with the members the support data provider reads and the authorized
// applications the SData options page adds to. Calls go through IDispatch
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

        [DispId(2)]
        NET_FW_PROFILE_TYPE_ CurrentProfileType { get; }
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

        [DispId(10)]
        INetFwAuthorizedApplications AuthorizedApplications { get; }
    }

    [ComImport]
    [Guid("644EFD52-CCF9-486C-97A2-39F352570B30")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwAuthorizedApplications : System.Collections.IEnumerable
    {
        [DispId(2)]
        void Add(INetFwAuthorizedApplication app);
    }

    [ComImport]
    [Guid("B5E64FFA-C2C5-444E-A301-FB5E00018050")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetFwAuthorizedApplication
    {
        [DispId(1)]
        string Name { get; set; }

        [DispId(2)]
        string ProcessImageFileName { get; set; }

        [DispId(3)]
        NET_FW_IP_VERSION_ IpVersion { get; set; }

        [DispId(4)]
        NET_FW_SCOPE_ Scope { get; set; }

        [DispId(6)]
        bool Enabled { get; set; }
    }

    public enum NET_FW_PROFILE_TYPE_
    {
        NET_FW_PROFILE_DOMAIN = 0,
        NET_FW_PROFILE_STANDARD = 1,
        NET_FW_PROFILE_CURRENT = 2
    }

    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0,
        NET_FW_SCOPE_LOCAL_SUBNET = 1,
        NET_FW_SCOPE_CUSTOM = 2
    }

    public enum NET_FW_IP_VERSION_
    {
        NET_FW_IP_VERSION_V4 = 0,
        NET_FW_IP_VERSION_V6 = 1,
        NET_FW_IP_VERSION_ANY = 2
    }
}
