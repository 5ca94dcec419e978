using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Druid.MVVM.WPF.Helpers
{
    /// <summary>Window tweaks that WPF itself does not offer.</summary>
    public static class InteropHelper
    {
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        /// <summary>Removes the window's system menu, and so its close box. The window must have a handle (be loaded).</summary>
        public static void HideCloseBox(Window window)
        {
            var handle = new WindowInteropHelper(window).Handle;
            if (handle == IntPtr.Zero)
            {
                return;
            }
            SetWindowLong(handle, GWL_STYLE, GetWindowLong(handle, GWL_STYLE) & ~WS_SYSMENU);
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
