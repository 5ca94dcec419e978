/*
 * Decides whether the cyclical re-enrolment prompt is needed for the selected employees, and
 * records whether the caller should go on to the next action. MakeCommand must run first because
 * it fills EmployeeIdList and Arguments on a new instance. Execute creates the first cyclical
 * history record, loads the re-enrolment details and replaces their phase with the one computed
 * for EmployeeIdList. If DontShowPrompt holds, Execute writes true into the continue flag and
 * sends CloseModuleArgs. Otherwise it shows CyclicalPromptViewModel and copies
 * args.ContinueNextAction into Arguments[0].
 */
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
using GalaSoft.MvvmLight.Messaging;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using CyclicalReEnrolmentPhase = Autoenrolment.AppServices.Interfaces.CyclicalReEnrolmentPhase;

namespace AE.UI.Commands
{
    public class ShowCyclicReEnrolmentPromptViewCommand : ViewLauncherCommand<CyclicalPromptViewModel>
    {
        public ShowCyclicReEnrolmentPromptViewCommand() : base(AECommandIdentifiers.SHOW_CYCLICAL_PROMPT_VIEW_COMMAND)
        {
           
        }

        public override ICommandResult Execute()
        {
            var appService = ContainerHelper.Instance.Resolve<IAppServiceAE>().CyclicalReEnrolmentOperations;
            appService.CreateFirstCyclicalHistoryRecord(CommandOperation.Execute);
            var details = appService.GetCyclicalReEnrolmentDetails().Data;
            // The phase computed for this employee list overwrites the loaded phase, so both
            // DontShowPrompt and the prompt view see the per-employee value.
            details.Phase = appService.CyclicalReEnrolmentPromptPhase(this.EmployeeIdList).Data;
            if (DontShowPrompt(details))
            {
                SetContinueFlag(true);
                Messenger.Default.Send(new CloseModuleArgs());
                return CommandResult.True;
            }

            var navigator = ContainerHelper.Instance.Resolve<INavigationService>();
            var args = new CyclicalPromptViewModelArgs(this.EmployeeIdList) { CyclicalDetails = details };
            navigator.ShowMainViewModel<CyclicalPromptViewModel,CyclicalPromptViewModelArgs>(args, InheritRoot: true);
            // ContinueNextAction is read only after ShowMainViewModel returns, so the flag takes
            // whatever value is left in args at that point.
            SetContinueFlag(args.ContinueNextAction);
            return CommandResult.True;
        }



        public override ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            var newCommand = new ShowCyclicReEnrolmentPromptViewCommand();
            foreach (var id in commandArguments.SelectedEmployees)
            {
                newCommand.EmployeeIdList.Add(id);
            }

            if (commandArguments.CommandParameters != null)
            {
                newCommand.Arguments = commandArguments.CommandParameters;
                this.Arguments = newCommand.Arguments;
            }

            return newCommand;
        }

        /// <summary>
        /// Any one of three cases skips the prompt. Example: SettingsConfirmed true skips it in
        /// every phase. PromptOption Always skips it only in the Info phase.
        /// </summary>
        private static bool DontShowPrompt(CyclicalReEnrolmentDetailsDTO cyclicalDetails)
        {
            return cyclicalDetails.Phase == CyclicalReEnrolmentPhase.PostCriticalAfterCRWindow ||
                   cyclicalDetails.SettingsConfirmed ||
                   (cyclicalDetails.PromptOption == ShowReenrolmentPromptOption.Always &&
                    cyclicalDetails.Phase == CyclicalReEnrolmentPhase.Info);
        }

        /// <summary>
        /// Arguments[0] is overwritten only when it already holds "True" or "False"
        /// (bool.ToString()), so any other value there is left alone. A null Arguments or a null
        /// first element throws here.
        /// </summary>
        private void SetContinueFlag(bool proceed)
        {
            if (Arguments[0].ToString() == true.ToString() || Arguments[0].ToString() == false.ToString())
            {
                Arguments[0] = proceed ? true.ToString() : false.ToString();
            }
        }
    }
}
