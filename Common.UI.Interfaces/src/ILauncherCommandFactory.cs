/*
 * Builds a launcher command for its CommandName from the supplied command arguments.
 */
namespace Common.UI.Interfaces
{
    public interface ILauncherCommandFactory
    {
        string CommandName { get; }
        ILauncherCommand MakeCommand(ICommandArguments args); 
    }
}
