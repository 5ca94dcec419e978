/*
 * Factory and command in one. MakeCommand returns a copy bound to the same container, and Execute
 * registers a new, empty SettingsService as ISettingsService and reports success.
 */
using Common.UI.Interfaces;
using Druid.MVVM.WPF.ViewModel;

namespace Common.UI.Services
{
    public class GetSettingsServiceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        private readonly IViewModelLocator _container;

        public GetSettingsServiceCommand(IViewModelLocator container)
        {
            this._container = container;
        }

        public ICommandResult Execute()
        {
            // Each run creates a separate store, so values set on an instance registered by an
            // earlier run are not carried over.
            var settingsService = new SettingsService();
            _container.RegisterInstance<ISettingsService>(settingsService);
            
            return CommandResult.True;
        }

        public string CommandName => ServiceCommandIdentifiers.GET_SETTINGSSERVICE_COMMAND;

        public ILauncherCommand MakeCommand(ICommandArguments args)
        {
            return new GetSettingsServiceCommand(this._container); 
        }
    }

}
