using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Services;

namespace AECommon.Commands
{
    /// <summary>
    /// A command that simply queries a module to check if the user has a licence to use it.
    /// </summary>
    public class ModuleLicenceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        #region Protected Fields

        /// <summary>
        /// The name of the command.
        /// </summary>
        protected readonly string _commandName;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleLicenceCommand"/> class.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        public ModuleLicenceCommand(string commandName)
        {
            _commandName = commandName;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the arguments.
        /// </summary>
        public object[] Arguments { get; set; }

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        public string CommandName
        {
            get { return _commandName; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Executes this command.
        /// </summary>
        public virtual ICommandResult Execute()
        {
            var result = new ModuleLicenseCommandResult();

            // The licence information is looked up on each execution; if none is registered, or it
            // reports no module, the result keeps its default state.
            var moduleLicencInfo = ContainerHelper.Instance.Resolve<IModuleLicenceInformation>();
            if (moduleLicencInfo != null && moduleLicencInfo.HasModule)
            {
                result.Succeeded = true;
            }

            return result;
        }

        /// <summary>
        /// Makes the <paramref name="commandArguments"/> into a command.
        /// </summary>
        /// <param name="commandArguments">The command arguments.</param>
        public virtual ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            // Each call returns a fresh command under the same name, so arguments given to one
            // launch are not shared with earlier commands made by this one.
            var newCmd = new ModuleLicenceCommand(_commandName);

            if (commandArguments.CommandParameters != null)
            {
                newCmd.Arguments = commandArguments.CommandParameters;
                // The factory also keeps the latest arguments, so its own Arguments reflect the
                // last command it made when parameters were supplied.
                Arguments = newCmd.Arguments;
            }

            return newCmd;
        }

        #endregion
    }
}
