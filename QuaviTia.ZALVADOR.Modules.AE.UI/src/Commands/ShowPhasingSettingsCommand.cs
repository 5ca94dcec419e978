/*
 * Loads the phasing state for a date and opens the phasing settings view with it. The steps match
 * the phasing management command, but the target view model differs. The date comes from
 * Arguments[1], which MakeCommand fills from the command parameters. MakeCommand builds the new
 * instance on ContainerHelper.Instance and assigns the same parameters to this instance as well.
 */
using System;
using System.Windows;
using AE.UI.ViewModels;
using AE.UI.Views;
using AECommon.Commands;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Commands;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Services;
using Druid.MVVM.WPF.Services;

namespace AE.UI.Commands
{
    public class ShowPhasingSettingsCommand : ViewLauncherCommand<PhasingSettingsViewModel>
    {
        private readonly IServiceContainer _container;

        public ShowPhasingSettingsCommand(IServiceContainer container) : base(AECommandIdentifiers.SHOW_PHASING_SETTINGS_VIEW_COMMAND)
        {
            _container = container;
        }

        public override ICommandResult Execute()
        {
            var appService = _container.Resolve<IAppServiceAE>().PhasingOperations;
            // The element at index 1 must be a boxed DateTime; anything else, or too few
            // arguments, throws before the service call.
            var onDate = (DateTime)Arguments[1];

            var phasingState = appService.GetPhasingState(onDate).Data;

            // ManagementCancelled is always false when the view is opened.
            var phasingArgs = new PhasingArgs
            {
                PhasingState = phasingState,
                ManagementCancelled = false
            };

            _container.Resolve<INavigationService>().ShowMainViewModel<PhasingSettingsViewModel, PhasingArgs>(phasingArgs, InheritRoot: true);

            return CommandResult.True;
        }

        public override ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {

            ShowPhasingSettingsCommand newCommand = new ShowPhasingSettingsCommand(ContainerHelper.Instance);

            if (commandArguments.CommandParameters != null)
            {
                newCommand.Arguments = commandArguments.CommandParameters;
                this.Arguments = newCommand.Arguments;
            }

            return newCommand;
        }
    }
}
