/*
 * Presents a raw window handle as an IWin32Window, such as an owner for dialogs. The factory wraps
 * the current process's main window handle, which is IntPtr.Zero when there is none.
 */
using System;
using System.Windows.Forms;

namespace CalbeTro.Platform.Support.UI.Utils
{
    public sealed class WindowHandleWrapper : IWin32Window 
    {
        
        public WindowHandleWrapper(IntPtr hwnd) {
            _hwnd = hwnd;
        }

        readonly IntPtr _hwnd;
        public IntPtr Handle {
            get {
                return _hwnd; 
            }
        }

        public static WindowHandleWrapper ForCurrentProcessMainWindow() {
            return new WindowHandleWrapper(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
        }

    }
}
