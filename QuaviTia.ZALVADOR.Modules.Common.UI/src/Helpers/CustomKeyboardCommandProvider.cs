using System.Collections.Generic;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Common.UI.Helpers
{
    /// <summary>
    /// Keys of the editable employee grids: Enter commits the edited cell, moves to the next row
    /// and edits the same column there, so a column of addresses can be typed in one after another.
    /// Other keys keep the grid's own commands.
    /// </summary>
    public class CustomKeyboardCommandProvider : DefaultKeyboardCommandProvider
    {
        public CustomKeyboardCommandProvider(GridViewDataControl grid)
            : base(grid)
        {
        }

        public override IEnumerable<ICommand> ProvideCommandsForKey(Key key)
        {
            if (key == Key.Enter)
            {
                return new List<ICommand> { RadGridViewCommands.CommitEdit, RadGridViewCommands.MoveDown, RadGridViewCommands.BeginEdit };
            }

            return base.ProvideCommandsForKey(key);
        }
    }
}
