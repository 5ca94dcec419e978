/*
 * Shows the workflow for a staging date in the future and switches two of its tasks on or off from
 * service data. When the workflow is first processed, and again whenever it changes, the rollback
 * check decides whether RestoreData is available and the access-rights check decides whether
 * GrantAccess is. Both checks ask the service afresh each time. HelpId loads its resource id once,
 * on first read.
 */
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using System.Linq;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.ViewModels
{
    public class FutureWorkflowViewModel : WorkflowViewModelBase
    {
        private readonly IAppServiceAE _appServiceAe;
        private int? _helpId = null;
        public FutureWorkflowViewModel(INavigationService ns, IViewModelLocator locator, IAppServiceAE ae) : base(ns, locator, Common.UI.Workflow.WorkflowModel.WorkflowEnum.StagingDateInFuture)
        {
            _appServiceAe = ae;
        }
       
        protected override void PreProcessWorkflow(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            CheckRestore(workflow);
            CheckGrantAccess(workflow);
        }

        protected override void WorkflowChanged(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            CheckRestore(workflow);
            CheckGrantAccess(workflow);
        }

        private void CheckRestore(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            // A true answer from IsRollbackNeeded makes RestoreData available; false makes it
            // unavailable.
            var restore = _appServiceAe.RollbackOperations.IsRollbackNeeded().Data;

            SetTaskAvailability(workflow, Common.UI.Workflow.WorkflowModel.TaskEnum.RestoreData, restore);
        }

        private void CheckGrantAccess(Common.UI.Workflow.WorkflowModel.Workflow workflow)
        {
            // GrantAccess is available only when the service returns at least one user id.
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
                // Filled on first read unless a value was already set, so the resource is looked
                // up at most once.
                if (_helpId == null)
                {
                    _helpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.FutureWorkflow");
                }
                return (int)_helpId;
            }
            set { Set("HelpId", ref _helpId, value); }
        }
    }
}
