// Stand-in for WPF's PresentationFramework under Mono (see Window.cs): the state of the sign-in
// browser's window, which the sign-in helper names when it signs out.
namespace System.Windows
{
    public enum WindowState
    {
        Normal = 0,
        Minimized = 1,
        Maximized = 2
    }
}
