using System;
using System.Windows;
using System.Windows.Interop;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised.Styling
{
    /// <summary>
    ///     Provides tools to extend a standard WPF window
    ///     with the system menu with standard system menu commands.
    /// </summary>
    public static class SystemMenuManager
    {
        /// <summary>
        ///     Util function to show the standard windows system menu.
        /// </summary>
        /// <param name="targetWindow">Window to show the system menu on.</param>
        /// <param name="menuLocation">
        ///     Point to display the menu at, in screen coordinates.
        /// </param>
        public static void ShowMenu(Window targetWindow, Point menuLocation)
        {
            if (targetWindow == null)
                throw new ArgumentNullException("TargetWindow is null.");

            int menuLocationX, menuLocationY;
            // Convert.ToInt32 rounds to the nearest even integer, so 10.5 becomes 10. NaN or
            // out-of-range values throw, and then both coordinates fall back to 0,0.
            try
            {
                menuLocationX = Convert.ToInt32(menuLocation.X);
                menuLocationY = Convert.ToInt32(menuLocation.Y);
            }
            catch (OverflowException)
            {
                menuLocationX = menuLocationY = 0;
            }

            const uint WM_SYSCOMMAND = (uint) NativeMethods.WindowMessage.WM_SYSCOMMAND;

            const uint flags = (uint) NativeMethods.TrackPopupMenuFlags.TPM_LEFTBUTTON;

            // TPM_RETURNCMD makes TrackPopupMenuEx return the chosen command id instead of sending
            // it, and 0 when the menu is dismissed.
            const uint returnCommand = (uint) NativeMethods.TrackPopupMenuFlags.TPM_RETURNCMD;

            var hwnd = new WindowInteropHelper(targetWindow).Handle;

            var result = NativeMethods.TrackPopupMenuEx(NativeMethods.GetSystemMenu(hwnd, false), flags | returnCommand,
                menuLocationX, menuLocationY, hwnd, IntPtr.Zero);

            if (result != 0)
            {
                // The chosen command is posted as WM_SYSCOMMAND, so the window handles it as if it
                // had been picked from its own system menu.
                NativeMethods.PostMessage(hwnd, WM_SYSCOMMAND, new IntPtr(result), IntPtr.Zero);
            }
        }
    }
}
