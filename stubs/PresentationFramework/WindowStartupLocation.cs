// Stand-in for WPF's PresentationFramework under Mono (see Window.cs): where a dialog window opens,
// which the dialog service sets on the windows it shows.
namespace System.Windows
{
    public enum WindowStartupLocation
    {
        Manual = 0,
        CenterScreen = 1,
        CenterOwner = 2
    }
}
