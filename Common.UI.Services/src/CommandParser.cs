/*
 * Maps a command name to a runnable command. FindCommandFactory picks the first available command
 * whose CommandName matches the arguments, and ParseCommand has that factory build a fresh command
 * from the same arguments. The result is null when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using Common.UI.Interfaces;

namespace Common.UI.Services
{
    public class CommandParser
    {

        private readonly IEnumerable<ILauncherCommand> _availableCommands;

        public CommandParser(IEnumerable<ILauncherCommand> availableCommands)
        {
            this._availableCommands = availableCommands;
        }

        public ILauncherCommand ParseCommand(ICommandArguments commandArgs)
        {
            ILauncherCommand launcher = null;
            var factory = FindCommandFactory(commandArgs);

            if (factory!=null)
            {
                launcher = factory.MakeCommand(commandArgs);
            }
            
            return launcher;
           
        }

        internal ILauncherCommandFactory FindCommandFactory(ICommandArguments commandArgs)
        {
            ILauncherCommandFactory factory = null;
            if (this._availableCommands != null)
            {
                // Only the first name match counts. If that match does not also implement
                // ILauncherCommandFactory, the cast gives null, even when a later entry with the
                // same name would have worked.
                factory = this._availableCommands.FirstOrDefault(
                     cmd => cmd.CommandName == commandArgs.CommandName) as ILauncherCommandFactory;
            }

            return factory;
        }
    }
}
