/*
 * Holds a success flag for a command run, with two shared, lazily created instances for the common
 * false and true outcomes.
 */
using Common.UI.Interfaces;

namespace Common.UI.Services
{
    public class CommandResult : ICommandResult
    {
        public CommandResult()
        {
            this.Succeeded = false;
        }

        public bool Succeeded { get; set; }


        // static FRIENDLY helper members
        private static CommandResult _false;
        /// <summary>
        /// Every read returns the same instance, and Succeeded stays settable. A change made
        /// through one caller is therefore seen by all later readers.
        /// </summary>
        public static CommandResult False
        {
            get
            {
                if (_false == null)
                {
                    _false = new CommandResult();
                }
                return _false;
            }
        }

        private static CommandResult _true;

        public static CommandResult True
        {
            get
            {
                if (_true == null)
                {
                    _true = new CommandResult
                    {
                        Succeeded = true
                    };
                }
                return _true;
            }
        }
    }
}
