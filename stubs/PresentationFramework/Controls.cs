// Stand-in for WPF's PresentationFramework under Mono (see Window.cs): the other controls that the
// screens derive from or name in their markup, so the screens' types and their view models load
// (and can be registered for navigation) under Mono. They hold nothing and show nothing.
namespace System.Windows
{
    public class FrameworkContentElement
    {
    }
}

namespace System.Windows.Controls
{
    public class ComboBox : ItemsControl
    {
    }

    public class Button
    {
    }

    public class CheckBox
    {
    }
}
