/*
 * Wraps the main WPF window's handle in a WinForms NativeWindow, which can serve as an
 * IWin32Window owner.
 */
namespace Common.UI.Helpers
{
    using System;
    using System.Windows.Forms;
    using System.Windows.Interop;

    using System.Windows;

    public static class Win32Helper
    {
        public static NativeWindow GetNativeWindow()
        {
            IntPtr hWnd = new WindowInteropHelper(System.Windows.Application.Current.MainWindow).Handle;

            NativeWindow nativeWindow = new NativeWindow();
            // AssignHandle keeps the NativeWindow attached to the window until ReleaseHandle is
            // called.
            nativeWindow.AssignHandle(hWnd);

            return nativeWindow;
        }
    }
}
