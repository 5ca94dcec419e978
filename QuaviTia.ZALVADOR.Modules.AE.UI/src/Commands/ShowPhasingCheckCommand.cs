/*
 * Checks the pension phasing state for a running date and, when needed, shows the valid, warning
 * or critical phasing view. It then writes whether the caller may continue back into the shared
 * Arguments array, which is the only place the result is returned. Arguments hold a critical flag
 * as a bool string at index 0 and the running date at index 1; MakeCommand copies them in from the
 * launcher's command parameters. When none of the three views is shown, CloseModuleArgs is sent
 * through the default messenger.
 */
using System;
using AE.UI.ViewModels;
using AECommon.Commands;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Commands;
using Common.UI.Interfaces;
using Common.UI.Services;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Messaging;

namespace AE.UI.Commands
{
    /// <summary>
    /// Checks the pension phasing state for the running date
    /// and shows the matching phasing information view
    /// </summary>
    public class ShowPhasingCheckCommand : LauncherCommand
    {
        private readonly IServiceContainer _container;

        public ShowPhasingCheckCommand(IServiceContainer container)
            : base(AECommandIdentifiers.SHOW_PHASING_CHECK_COMMAND)
        {
            _container = container;
        }

        public override ICommandResult Execute()
        {
            var phasingOperations = _container.Resolve<IAppServiceAE>().PhasingOperations;
            var navigationService = _container.Resolve<Druid.MVVM.WPF.Services.INavigationService>();

            // Index 0 must parse as a bool, in any letter case, and index 1 must be a boxed
            // DateTime; otherwise these casts throw.
            var critical = bool.Parse(Arguments[0].ToString());
            var runningDate = (DateTime) Arguments[1];

            var phasingState = phasingOperations.GetPhasingState(runningDate).Data;

            var proceed = true;
            var viewPhasing = true;
            var phasingArgs = new PhasingArgs {PhasingState = phasingState, ManagementCancelled = false};

            // In the pre-phase no view is shown and the caller may proceed.
            if (!phasingState.PrePhase)
            {
                //User can proceed           
                if (!phasingState.AnyNonCompliantPensions && !phasingState.UserConfirmed)
                {
                    // Compliant but not yet confirmed: the valid view is shown and proceed stays
                    // true. Compliant and already confirmed falls through every branch, so proceed
                    // stays true and the module is closed.
                    viewPhasing = false;
                    navigationService.ShowMainViewModel<PhasingInformationValidViewModel, PhasingArgs>(phasingArgs, true);
                }
                else if (phasingState.AnyNonCompliantPensions)
                {
                    viewPhasing = false;
                    //User has pensions that are non-compliant with the financial year 
                    if (critical)
                    {
                        //navigating to critical
                        navigationService.ShowMainViewModel<PhasingInformationCriticalViewModel, PhasingArgs>(
                            phasingArgs, true);
                    }
                    else
                        //User has pensions that are non-compliant with the financial year    
                    {
                        //navigating to warning
                        navigationService.ShowMainViewModel<PhasingInformationWarningViewModel, PhasingArgs>(
                            phasingArgs, true);
                    }
                    // ManagementCancelled is read after the view is shown, so any change the view
                    // makes to phasingArgs decides this branch.
                    if (!phasingArgs.ManagementCancelled)
                    {
                        // The state is read again so that pensions fixed in the view are counted.
                        // For example, in critical mode with one pension still non-compliant,
                        // proceed becomes false, while the warning path always proceeds.
                        phasingState = phasingOperations.GetPhasingState(runningDate).Data;
                        proceed = critical ? !phasingState.AnyNonCompliantPensions : true;
                    }
                    else
                    {
                        proceed = false;
                    }
                }
            }
            SetContinueFlag(proceed);
            if (viewPhasing)
            {
                Messenger.Default.Send(new CloseModuleArgs());
            }

            return CommandResult.True;
        }


        public override ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            var command = new ShowPhasingCheckCommand(_container);
            if (commandArguments.CommandParameters != null)
            {
                command.Arguments = commandArguments.CommandParameters;
                Arguments = command.Arguments;
            }
            return command;
        }

        private void SetContinueFlag(bool proceed)
        {
            // Only the exact strings "True" and "False" are replaced. An input of "true" parses
            // above but is left unchanged here, so no result is written back.
            if (Arguments[0].ToString() == bool.TrueString || Arguments[0].ToString() == bool.FalseString)
                Arguments[0] = proceed.ToString();
        }
    }
}
