/*
 * Module contract: Initialise and RunCommand both take launcher arguments, Commands lists the
 * module's commands, and Shutdown closes it.
 */
using System.Collections.Generic;

namespace Common.UI.Interfaces
{
    public interface IModule
    {
        void Initialise(ILauncherArguments launcherArgs);
        ICommandResult RunCommand(ILauncherArguments launcherArgs);
        IEnumerable<ILauncherCommand> Commands { get; }

        void Shutdown();
    }
}
