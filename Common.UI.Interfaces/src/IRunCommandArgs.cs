/*
 * Command arguments paired with a flag that tells whether they were executed.
 */
namespace Common.UI.Interfaces
{
    public interface IRunCommandArgs
    {
        ICommandArguments CommandArgs { get; set; }

        bool Executed { get; set; }
    }
}
