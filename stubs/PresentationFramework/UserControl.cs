// Stand-in for WPF's PresentationFramework under Mono (see Window.cs): the base of the screens'
// views, so that a view's type loads where the payroll host bridge looks a screen up by its type
// name. It shows nothing; no view is created here.
namespace System.Windows.Controls
{
    public class UserControl
    {
    }
}
