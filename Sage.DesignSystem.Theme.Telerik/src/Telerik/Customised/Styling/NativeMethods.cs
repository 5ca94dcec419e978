/*
 * Declares the user32 entry points and constants for working with a window's system menu.
 * GetSystemMenu obtains the menu, EnableMenuItem changes an item's state, TrackPopupMenuEx shows
 * the menu as a popup, and PostMessage can send a chosen command to the window as WM_SYSCOMMAND.
 */
namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised.Styling
{
    using System;
    using System.Runtime.InteropServices;

    internal static class NativeMethods
    {
        /// <summary>Window messages posted by the system-menu code (winuser.h values).</summary>
        internal enum WindowMessage : uint
        {
            WM_SYSCOMMAND = 0x0112
        }

        /// <summary>TrackPopupMenuEx flags (winuser.h values).</summary>
        [Flags]
        internal enum TrackPopupMenuFlags : uint
        {
            TPM_LEFTBUTTON = 0x0000,
            /// <summary>
            /// With this flag, TrackPopupMenuEx returns the selected item's identifier, or zero if
            /// the menu is dismissed, instead of sending a command message itself.
            /// </summary>
            TPM_RETURNCMD = 0x0100
        }

        /// <summary>
        /// SetLastError is set only on this import, so Marshal.GetLastWin32Error is meaningful
        /// after GetSystemMenu but not after the other calls.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        internal static extern int TrackPopupMenuEx(IntPtr hmenu, uint fuFlags, int x, int y, IntPtr hwnd, IntPtr lptpm);

        [DllImport("user32.dll")]
        internal static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
    }
}
