/*
 * Loads the phasing state for a given date and opens the phasing management view with it. The
 * constructor's container supplies both the phasing operations and the navigation service.
 * MakeCommand builds the new instance on ContainerHelper.Instance rather than this instance's
 * container, and assigns the command parameters to both instances. Execute relies on those
 * parameters holding a DateTime at index 1.
 */
using System;
using System.Windows;
using AE.UI.ViewModels;
using AE.UI.Views;
using AECommon.Commands;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Commands;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Services;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.Services;

namespace AE.UI.Commands
{
    public class ShowPhasingManagementCommand : ViewLauncherCommand<PhasingManagementViewModel>
    {
        private readonly IServiceContainer _container;

        public ShowPhasingManagementCommand(IServiceContainer container) : base(AECommandIdentifiers.SHOW_PHASING_MANAGEMENT_VIEW_COMMAND)
        {
            _container = container;
        }

        public override ICommandResult Execute()
        {
            var appService = _container.Resolve<IAppServiceAE>().PhasingOperations;
            // Arguments[1] must be a boxed DateTime. A short list, a null or another type throws
            // here, before any phasing data is loaded.
            var onDate = (DateTime)Arguments[1];

            var phasingState = appService.GetPhasingState(onDate).Data;
            
            // ManagementCancelled starts as false for every launch; the view receives these
            // arguments together with the loaded state.
            var phasingArgs = new PhasingArgs
            {
                PhasingState = phasingState,
                ManagementCancelled = false
            };

            _container.Resolve<INavigationService>().ShowMainViewModel<PhasingManagementViewModel, PhasingArgs>(phasingArgs, InheritRoot: true);

            return CommandResult.True;
        }

        public override ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {

            ShowPhasingManagementCommand newCommand = new ShowPhasingManagementCommand(ContainerHelper.Instance);

            // When CommandParameters is null, Arguments is left unassigned on the new command.
            if (commandArguments.CommandParameters != null)
            {
                newCommand.Arguments = commandArguments.CommandParameters;
                this.Arguments = newCommand.Arguments;
            }

            return newCommand;
        }
    }
}
