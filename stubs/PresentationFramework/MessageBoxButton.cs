// Stand-in for WPF's PresentationFramework under Mono (see Window.cs): the message box buttons that
// the screens' message arguments carry, so view models that ask a question can load and run.
namespace System.Windows
{
    public enum MessageBoxButton
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4
    }
}
