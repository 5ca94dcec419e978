// Stand-in for WPF's PresentationFramework under Mono (see Window.cs): the base of the grids that
// views keep as fields, so that a view's type loads where it is registered for navigation. It
// shows nothing.
namespace System.Windows.Controls
{
    public class ItemsControl
    {
    }
}
