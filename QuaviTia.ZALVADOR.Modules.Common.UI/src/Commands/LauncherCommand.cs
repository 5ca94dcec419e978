/*
 * Base for commands that can both run and produce new commands. Subclasses implement Execute and
 * MakeCommand, and share the name fixed at construction and the settable argument array.
 */
namespace Common.UI.Commands
{
    using Common.UI.Interfaces;
    using Common.UI.Services;
    using Druid.MVVM.WPF.ViewModel;

    public abstract class LauncherCommand : ILauncherCommand, ILauncherCommandFactory
    {
        readonly string _commandName;

        public abstract ICommandResult Execute();

        public abstract ILauncherCommand MakeCommand(ICommandArguments commandArguments);

        public LauncherCommand(string commandName)
        {
            this._commandName = commandName;
        }

        public object[] Arguments { get; set; }

        public string CommandName
        {
            get { return this._commandName; }
        }
    }
}
