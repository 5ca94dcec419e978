/*
 * Opens SettingsViewModel, passing the DateTime at Arguments[0] as its argument. MakeCommand
 * reuses this instance's container for the new command, and assigns the command parameters to both
 * the new command and this one.
 */
using System;
using System.Windows;
using AE.UI.ViewModels;
using AECommon.Commands;
using Common.UI.Commands;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Services;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.Services;

namespace AE.UI.Commands
{
    public class ShowSettingsCommand : ViewLauncherCommand<PhasingSettingsViewModel>
    {
        private readonly IServiceContainer _container;

        public ShowSettingsCommand(IServiceContainer container) : base(AECommandIdentifiers.SHOW_SETTINGS_VIEW_COMMAND)
        {
            _container = container;
        }

        public override ICommandResult Execute()
        {
            // The navigation call names SettingsViewModel explicitly. Arguments[0] must be a boxed
            // DateTime, or the cast throws before navigation.
            _container.Resolve<INavigationService>().ShowMainViewModel<SettingsViewModel, DateTime>((DateTime)Arguments[0], InheritRoot: true);

            return CommandResult.True;
        }

        public override ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            ShowSettingsCommand newCommand = new ShowSettingsCommand(_container);

            if (commandArguments.CommandParameters != null)
            {
                newCommand.Arguments = commandArguments.CommandParameters;
                this.Arguments = newCommand.Arguments;
            }

            return newCommand;
        }
    }
}
