/*
 * Serves both as a factory kept in the command list and as the command it makes. MakeCommand
 * returns a new instance that shares the container and view provider. Execute registers a view
 * lookup service and a navigation service built on it.
 */
using Common.UI.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;

namespace Common.UI.Services
{
    public class GetNavigationServiceCommand : ILauncherCommand, ILauncherCommandFactory
    {
        private readonly IViewModelLocator _container;
        private readonly IViewProvider _viewProvider;

        public GetNavigationServiceCommand(IViewModelLocator container, IViewProvider viewProvider)
        {
            this._container = container;
            this._viewProvider = viewProvider;
        }

        public ICommandResult Execute()
        {

            var viewLookupService = new DefaultViewLookupService();
            // The lookup service is created and registered first because the navigation service
            // takes that same instance in its constructor.
            _container.RegisterInstance<IViewLookupService>(viewLookupService);

            var navService = new DefaultNavigationService(_viewProvider, _container, viewLookupService);
            _container.RegisterInstance<INavigationService>(navService);

            return CommandResult.True;
        }

        public string CommandName => ServiceCommandIdentifiers.GET_NAVIGATIONSERVICE_COMMAND;

        public ILauncherCommand MakeCommand(ICommandArguments args)
        {
            // The arguments are not used; the new command only needs the injected container and
            // provider.
            return new GetNavigationServiceCommand(this._container, this._viewProvider);
        }
    }
}
