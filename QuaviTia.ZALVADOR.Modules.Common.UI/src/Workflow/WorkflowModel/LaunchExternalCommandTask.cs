/*
 * A task whose Do It Now action broadcasts a run-command message through the MVVM Light messenger.
 * Changing CommandName or Parameters rebuilds the action, and subclasses can run code before and
 * after the send.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    using Common.UI.Events;
    using Common.UI.Helpers;
    using Common.UI.Interfaces;
    using GalaSoft.MvvmLight.Messaging;

    public class LaunchExternalCommandTask : Task
    {
        #region Fields
        private string _commandName;
        private LauncherArgs _parameters;
        #endregion

        #region Properties
        public string CommandName
        {
            get => _commandName;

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
            get => _parameters;

            set
            {
                if (Set(() => Parameters, ref _parameters, value))
                {
                    SetDoItNowAction();
                }
            }
        }

        public override bool IsTestable => true;
        #endregion

        #region Methods
        private void SetDoItNowAction()
        {
            // The nested initializer sets CommandName on the CommandArgs object that the new
            // RunCommandArgs already holds. The values are taken now, so later property changes
            // take effect only through a rebuild.
            var rca = new RunCommandArgs { CommandArgs = { CommandName = CommandName } };

            if (Parameters != null)
            {
                rca.CommandArgs.CommandParameters = new object[] { Parameters };
            }

            DoItNowAction = a =>
            {
                PreDoItNowAction(rca);

                // Sent as IRunCommandArgs so that recipients registered for that interface type
                // receive it.
                Messenger.Default.Send((IRunCommandArgs)rca);

                IsSaved = _parameters != null && _parameters.IsComplete;

                PostDoItNowAction();
            };
        }

        protected virtual void PreDoItNowAction(IRunCommandArgs rca) { }

        protected virtual void PostDoItNowAction() { }
        #endregion
    }
}
