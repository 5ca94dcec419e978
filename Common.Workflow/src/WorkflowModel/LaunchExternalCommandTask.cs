/*
 * A task whose do-it-now action sends a run-command message through the MVVM Light default
 * messenger. Setting CommandName or Parameters rebuilds that action, which captures the message
 * arguments at that moment. Subclasses can hook in just before and just after the send.
 */
using Common.UI.Events;
using Common.UI.Helpers;
using GalaSoft.MvvmLight.Messaging;

namespace Common.Workflow.WorkflowModel
{
    public class LaunchExternalCommandTask : Task
    {
        private string _commandName;
        private LauncherArgs _parameters;

        public string CommandName
        {
            get { return _commandName; }
            set
            {
                if (Set(() => CommandName, ref _commandName, value))
                {
                    SetDoItNowAction();
                }
            }
        }

        public LauncherArgs Parameters
        {
            get { return _parameters; }
            set
            {
                if (Set(() => Parameters, ref _parameters, value))
                {
                    SetDoItNowAction();
                }
            }
        }

        public override bool IsTestable
        {
            get { return true; }
        }

        /// <summary>
        /// Builds the arguments once per property change, so the action sends the CommandName and
        /// Parameters that were current when it was built. A null Parameters leaves
        /// CommandParameters unset. Until either property changes, DoItNowAction keeps whatever the
        /// base class holds.
        /// </summary>
        private void SetDoItNowAction()
        {
            RunCommandArgs rca = new RunCommandArgs
            {
                CommandArgs =
                {
                    CommandName = CommandName,
                }
            };
            if (Parameters != null)
            {
                rca.CommandArgs.CommandParameters = new object[]
                {
                    Parameters
                };
            }
            DoItNowAction = a =>
            {
                PreDoItNowAction(rca);
                Messenger.Default.Send<UI.Interfaces.IRunCommandArgs>(rca);
                // Reads the live field rather than the captured arguments. Task's IsSaved ignores
                // writes once it is true, so an incomplete result here never undoes an earlier
                // save.
                IsSaved = _parameters != null && _parameters.IsComplete;
                PostDoItNowAction();
            };
        }

        protected virtual void PreDoItNowAction(UI.Interfaces.IRunCommandArgs rca)
        {
        }

        protected virtual void PostDoItNowAction()
        {
        }
    }
}
