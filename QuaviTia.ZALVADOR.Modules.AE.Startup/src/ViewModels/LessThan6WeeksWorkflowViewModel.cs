/*
 * Shows the workflow for a staging date within six weeks and sets whether its RestoreData and
 * GrantAccess tasks are available each time the workflow changes. The rollback check asks the
 * service only on its first run and reuses that answer afterwards, while the access-rights check
 * asks every time. HelpId is read from resources on first use.
 */
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using System.Linq;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.ViewModels
{
    public class LessThan6WeeksWorkflowViewModel : WorkflowViewModelBase
    {
        private readonly IAppServiceAE _appServiceAe;
        private bool _restoreRequired;
        private int? _helpId = null;
        /// <summary>
        /// Cleared after the first rollback query; for example, if that query returns true,
        /// RestoreData stays available on every later change, even if the service would now answer
        /// false.
        /// </summary>
        private bool _firstChance = true;
        public LessThan6WeeksWorkflowViewModel(INavigationService ns, IViewModelLocator locator, IAppServiceAE appServiceAe) :
            base(ns, locator, Common.UI.Workflow.WorkflowModel.WorkflowEnum.StagingDateWithin6Weeks)
        {
            _appServiceAe = appServiceAe;
        }

        protected override void WorkflowChanged(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            CheckRestore(workflow);
            CheckGrantAccess(workflow);
        }

        private void CheckRestore(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            if (_firstChance)
            {
                _restoreRequired = _appServiceAe.RollbackOperations.IsRollbackNeeded().Data;
                _firstChance = false;
            }

            SetTaskAvailability(workflow, Common.UI.Workflow.WorkflowModel.TaskEnum.RestoreData, _restoreRequired);
        }

        private void CheckGrantAccess(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            // GrantAccess is available only when at least one user id comes back.
            var restore = _appServiceAe.AccessRightsOperations.UserIds().Data.Any();

            SetTaskAvailability(workflow, Common.UI.Workflow.WorkflowModel.TaskEnum.GrantAccess, restore);
        }

        /// <summary>
        /// Gets Context HelpId for this module
        /// </summary>
        public int HelpId
        {
            get
            {
                if (_helpId == null)
                {
                    _helpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.LessThen6WeeksWorkflow");
                }
                return (int)_helpId;
            }
            set { Set("HelpId", ref _helpId, value); }
        }
    }
}
