using AE.HillValley.ViewModels.Stages;
using Autoenrolment.AppServices.Interfaces;
using UK.Payroll.Common.Theme;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using System.Linq;
using Common.UI.Workflow.WorkflowModel;

namespace AE.HillValley.ViewModels
{
    /// <summary>
    /// Workflow screen for the MTGT workflow; it sets which tasks are available whenever the
    /// workflow changes.
    /// </summary>
    public class MoreThan6WeeksWorkflowViewModel : WorkflowViewModelBase
    {
        #region Declaration

        private readonly IAppServiceAE _appServiceAe;
        private int? _helpId;
        private bool _firstChance = true;       // label to hold first chance option set

        #endregion

        #region Ctor
        /// <summary>
        /// MTGT instance.
        /// </summary>
        public MoreThan6WeeksWorkflowViewModel(INavigationService ns, IViewModelLocator locator, IAppServiceAE appServiceAe)
            : base(ns, locator, WorkflowEnum.StagingDateOver6WeeksAgo)
        {
            _appServiceAe = appServiceAe;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Gets called when the workflow changes. This should be the first method called after the 
        /// workflow for the screen is populated.
        /// </summary>
        protected override void WorkflowChanged(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            // The rollback check runs once per instance; the grant-access check runs on every
            // workflow change so the link tracks the current user list.
            ConfigureRestore(workflow);
            CheckGrantAccess(workflow);
        }

        /// <summary>
        ///     Determines if a rollback is needed,
        ///     and then sets up the Rollback task availability, on first chance ONLY!
        /// </summary>
        private void ConfigureRestore(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            if (_firstChance)  // do check first chance only!
            {
                // Queried only once per instance; later workflow changes leave the Rollback
                // availability as first set.
                var result = _appServiceAe.RollbackOperations.IsRollbackNeeded();
                SetTaskAvailability(workflow, TaskEnum.RestoreData, result.Data);
                _firstChance = false;
            }
        }

        /// <summary>
        ///     Checks to see if there are any ID's for GrantAccess,
        ///     if not it disabled the link.
        /// </summary>
        /// <param name="workflow"></param>
        private void CheckGrantAccess(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            var result = _appServiceAe.AccessRightsOperations.UserIds();
            // The GrantAccess task is available only when at least one user id is returned.
            var resultData = result.Data.Any();

            SetTaskAvailability(workflow, TaskEnum.GrantAccess, resultData);
        }
        #endregion

        #region Events

        public int HelpId
        {
            get
            {
                // Read from resources on first access and cached; a value set through the setter
                // is used instead.
                if (!_helpId.HasValue)
                {
                    _helpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.MoreThen6WeeksWorkflow");
                }
                return _helpId.Value;
            }

            set => Set(() => HelpId, ref _helpId, value);
        }

        #endregion
    }
}
