// Stand-in for the MsHtmHstInterop interop assembly (the Internet Explorer document-hosting COM
// interfaces, generated from mshtmhst.idl; not served by any registry here). It declares the
// interfaces and records that the update forms implement to customise the WebBrowser control's
// document host. They are COM interfaces: the browser calls them on Windows only.
using System;
using System.Runtime.InteropServices;

namespace MsHtmHstInterop
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagMSG
    {
        public IntPtr hwnd;
        public uint message;
        public uint wParam;
        public int lParam;
        public uint time;
        public tagPOINT pt;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagPOINT
    {
        public int x;
        public int y;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _DOCHOSTUIINFO
    {
        public uint cbSize;
        public uint dwFlags;
        public uint dwDoubleClick;
        public IntPtr pchHostCss;
        public IntPtr pchHostNS;
    }

    [ComImport, Guid("0000010E-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataObject
    {
    }

    [ComImport, Guid("00000122-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDropTarget
    {
    }

    [ComImport, Guid("00000117-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceActiveObject
    {
    }

    [ComImport, Guid("B722BCCB-4E68-101B-A2BC-00AA00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleCommandTarget
    {
    }

    [ComImport, Guid("00000115-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceUIWindow
    {
    }

    [ComImport, Guid("00000116-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceFrame
    {
    }

    /// <summary>
    /// The document host's UI handler: the browser asks it for host flags, context menus,
    /// accelerators and so on. Returning by exception carries the HRESULT back.
    /// </summary>
    [ComImport, Guid("BD3F23C0-D43E-11CF-893B-00AA00BDCE1A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocHostUIHandler
    {
        void ShowContextMenu(uint dwID, ref tagPOINT ppt, [MarshalAs(UnmanagedType.IUnknown)] object pcmdtReserved, [MarshalAs(UnmanagedType.IDispatch)] object pdispReserved);
        void GetHostInfo(ref _DOCHOSTUIINFO pInfo);
        void ShowUI(uint dwID, IOleInPlaceActiveObject pActiveObject, IOleCommandTarget pCommandTarget, IOleInPlaceFrame pFrame, IOleInPlaceUIWindow pDoc);
        void HideUI();
        void UpdateUI();
        void EnableModeless(int fEnable);
        void OnDocWindowActivate(int fActivate);
        void OnFrameWindowActivate(int fActivate);
        void ResizeBorder(ref tagRECT prcBorder, IOleInPlaceUIWindow pUIWindow, int fRameWindow);
        void TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID);
        void GetOptionKeyPath([MarshalAs(UnmanagedType.LPWStr)] out string pchKey, uint dw);
        void GetDropTarget(IDropTarget pDropTarget, out IDropTarget ppDropTarget);
        void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut);
        void FilterDataObject(IDataObject pDO, out IDataObject ppDORet);
    }

    /// <summary>
    /// Implemented by the browser's document: sets the UI handler it asks.
    /// </summary>
    [ComImport, Guid("3050F3F0-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICustomDoc
    {
        void SetUIHandler(IDocHostUIHandler pUIHandler);
    }
}
