// Stand-in for Telerik UI for WPF (KeyboardModifiers): which modifier keys are down, read from WPF's keyboard.
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public static class KeyboardModifiers
    {
        public static bool IsShiftDown => (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
    }
}
