/*
 * A named command whose Execute call returns an ICommandResult outcome.
 */
namespace Common.UI.Interfaces
{
    public  interface ILauncherCommand
    {
        string CommandName { get; }
        ICommandResult Execute();
    }
}
