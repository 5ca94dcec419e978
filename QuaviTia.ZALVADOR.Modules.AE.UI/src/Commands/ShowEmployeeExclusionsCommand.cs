/*
 * Opens the employee exclusions view for the employees selected when the command was built.
 * MakeCommand copies SelectedEmployees into the new instance's EmployeeIdList. Execute passes
 * those references as an array, with ReloadData false, to the navigation service.
 */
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
    internal class ShowEmployeeExclusionsCommand : ViewLauncherCommand<EmployeeExclusionsViewModel>
    {
        public ShowEmployeeExclusionsCommand() : base(AECommandIdentifiers.SHOW_ENROLMENT_EXCLUSIONS_VIEW_COMMAND)
        {
        
        }

        public override ICommandResult Execute()
        {
            var navigator = ContainerHelper.Instance.Resolve<INavigationService>();

            var args = new EmployeeExclusionArguments
            {
                EmployeeReferences = this.EmployeeIdList.ToArray(),
                ReloadData = false
            };

            navigator.ShowMainViewModel<EmployeeExclusionsViewModel, EmployeeExclusionArguments>(args, InheritRoot: true);

            return CommandResult.True;
        }

        public override ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            var newCommand = new ShowEmployeeExclusionsCommand();
            // Only employee ids are copied; CommandParameters are not, so this command never sets
            // Arguments.
            foreach (var id in commandArguments.SelectedEmployees)
            {
                newCommand.EmployeeIdList.Add(id);
            }

            return newCommand;
        }
    }
}
