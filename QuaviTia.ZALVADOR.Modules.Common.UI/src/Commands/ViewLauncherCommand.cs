/*
 * Shows view model T through the navigation service taken from the service container. A
 * prototype's MakeCommand builds a fresh command that carries the selected employee ids and
 * parameters. Execute then chooses how to show T from which of these were set.
 */
namespace Common.UI.Commands
{
    using System.Collections.Generic;
    using Common.UI.Helpers;
    using Common.UI.Interfaces;
    using Common.UI.Services;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.ViewModel;

    public class ViewLauncherCommand<T> : LauncherCommand
        where T : class, IViewModel
    {
        private List<int> _employeeIdList;

        public ViewLauncherCommand(string commandName)
            : base(commandName)
        {
        }

        public List<int> EmployeeIdList
        {
            get
            {
                if (_employeeIdList == null)
                {
                    _employeeIdList = new List<int>();
                }
                return _employeeIdList;
            }
        }

        public override ICommandResult Execute()
        {
            var navigationService = ServiceContainer.Instance.Resolve<INavigationService>();
            // This checks the field, not the property, because reading EmployeeIdList creates the
            // list. MakeCommand reads that property only inside its loop, so an empty selection
            // leaves the field null and the argument branches are tried instead.
            if (_employeeIdList!=null)
            {
                navigationService.ShowMainViewModel<T, List<int>>(this.EmployeeIdList, true);
            }
            else if (Arguments != null 
                && Arguments.Length > 0
                && Arguments[0] is LauncherArgs)
            {
                // When the first element is a LauncherArgs, its ShowAsMain value chooses between
                // an ordinary view and the main view. The whole array is passed in both cases.
                if(!(Arguments[0] as LauncherArgs).ShowAsMain)
                {
                    navigationService.ShowViewModel<T, object[]>(this.Arguments, null, true);
                }
                else
                {
                    navigationService.ShowMainViewModel<T, object[]>(this.Arguments, true);
                }
            }
            else if (Arguments != null
                && Arguments.Length > 0)
            {
                navigationService.ShowMainViewModel<T, object[]>(this.Arguments, true);
            }
            else
            {
                navigationService.ShowMainViewModel<T>(true);
            }

            return CommandResult.True;
        }

        public override ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            var command = new ViewLauncherCommand<T>(this.CommandName);
            foreach (var r in commandArguments.SelectedEmployees)
            {
                command.EmployeeIdList.Add(r);
            }

            // Parameters are copied only when they are non-null. They are also stored on this
            // prototype, so its Arguments holds the most recently supplied parameters.
            if (commandArguments.CommandParameters != null)
            {
                command.Arguments = commandArguments.CommandParameters;
                this.Arguments = command.Arguments;
            }

            return command;
        }
    }
}
