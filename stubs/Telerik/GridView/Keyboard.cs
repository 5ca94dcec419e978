// Stand-in for Telerik UI for WPF (RadGridView keyboard handling): the provider a grid asks for the
// commands of a pressed key, and the grid commands it can give.
using System.Collections.Generic;
using System.Windows.Input;

namespace Telerik.Windows.Controls.GridView
{
    public interface IKeyboardCommandProvider
    {
        IEnumerable<ICommand> ProvideCommandsForKey(Key key);
    }

    /// <summary>
    /// The grid's own keys: Enter commits the edited cell, F2 edits the current cell, Up and Down
    /// move the selection.
    /// </summary>
    public class DefaultKeyboardCommandProvider : IKeyboardCommandProvider
    {
        public DefaultKeyboardCommandProvider(GridViewDataControl grid)
        {
        }

        public virtual IEnumerable<ICommand> ProvideCommandsForKey(Key key)
        {
            switch (key)
            {
                case Key.Enter:
                    return new List<ICommand> { RadGridViewCommands.CommitEdit };
                case Key.F2:
                    return new List<ICommand> { RadGridViewCommands.BeginEdit };
                case Key.Down:
                    return new List<ICommand> { RadGridViewCommands.MoveDown };
                case Key.Up:
                    return new List<ICommand> { RadGridViewCommands.MoveUp };
                default:
                    return new List<ICommand>();
            }
        }
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>Commands a grid carries out on its current row and cell.</summary>
    public static class RadGridViewCommands
    {
        public static readonly RoutedUICommand BeginEdit = new RoutedUICommand("Begin edit", nameof(BeginEdit), typeof(RadGridViewCommands));
        public static readonly RoutedUICommand CommitEdit = new RoutedUICommand("Commit edit", nameof(CommitEdit), typeof(RadGridViewCommands));
        public static readonly RoutedUICommand MoveDown = new RoutedUICommand("Move down", nameof(MoveDown), typeof(RadGridViewCommands));
        public static readonly RoutedUICommand MoveUp = new RoutedUICommand("Move up", nameof(MoveUp), typeof(RadGridViewCommands));
    }
}
