/*
 * Removes the minimize and/or maximize title-bar buttons of a WPF window by clearing their bits in
 * its Win32 style through GetWindowLong and SetWindowLong.
 */
using System;
using System.Windows.Interop;

namespace Common.UI.Helpers
{
    using System;
    using System.Windows;

    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Interop;

    public static class WindowExtensions
    {
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int value);

        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x00010000;

  
        private const int WS_MINIMIZEBOX = 0x00020000;

        public static void HideMinimizeAndMaximizeButtons(this Window window)
        {
            // The handle is zero until the window's native source exists, so these calls need a
            // window that has been shown or has at least reached SourceInitialized.
            var hwnd = new WindowInteropHelper(window).Handle;
            var value = GetWindowLong(hwnd, GWL_STYLE);

            // Only the two button bits are cleared and all other style bits are kept: a style
            // holding 0x00030000 plus other bits keeps just the other bits.
            SetWindowLong(hwnd, GWL_STYLE, value & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
  

        }

        public static void DisableMinimizeButton(this Window window)
        {
            var hwnd = new WindowInteropHelper(window).Handle;
            var value = GetWindowLong(hwnd, GWL_STYLE);

            SetWindowLong(hwnd, GWL_STYLE, value & ~WS_MINIMIZEBOX);
        }

        public static void DisableMaximizeButtons(this Window window)
        {
            var hwnd = new WindowInteropHelper(window).Handle;
            var value = GetWindowLong(hwnd, GWL_STYLE);

            SetWindowLong(hwnd, GWL_STYLE, value & ~WS_MAXIMIZEBOX);

        }
    }
}
