/*
 * Plain argument classes; reading RunCommandArgs.CommandArgs while it is unset, or after null was
 * assigned, creates and stores a new CommandArguments, so the getter never returns null.
 */
namespace Common.UI.Events
{
    using Interfaces;

    public class RunCommandArgs : IRunCommandArgs
    {
        private ICommandArguments _commandArgs;

        public ICommandArguments CommandArgs
        {
            get => _commandArgs ?? (_commandArgs = new Commands.CommandArguments());
            set => _commandArgs = value;
        }

        public bool Executed { get; set; }
    }

    public class SettingsChangedArgs
    {
    }

    public class UserSettingsArgs
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class SubscriptionArgs
    {
    }
}
