/*
 * Workflow task whose do-it-now action depends on the running program and on the page it is given.
 * Setting PageId builds the action. Under the AutoEnrolmentOB program, the two
 * communicate-to-employees pages get an action that selects every employee and prints the
 * introduction letter report. Under any other program, any page gets an action that opens that
 * page through LaunchpadHelper. The Description setter swaps in other text for one task type under
 * AutoEnrolmentOB.
 */
using System;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Helpers;
using Common.UI.Services;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.ViewModel;
using Reporting.AppServices.Interfaces;
using lanbeLix;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.Workflow.WorkflowModel
{
    public class LaunchPensionCentreTask : Task
    {
        private IAppServiceAE _aeService;
        private WebPage _pageId;

        public LaunchPensionCentreTask()
        {
            // The task can be marked done without first being saved.
            MustBeSavedToAllowDone = false;
        }

        public override string Description
        {
            get => base.Description;
            set
            {
                // The check reads TaskType at the moment Description is assigned, so TaskType must
                // already be set for the alternative text to apply.
                base.Description = value;
                // Changed the description for Instant Reports Send Letters Pension Centre 
                if (ProductIdentifier.Instance.ProgramId == SDK.API.Interfaces.Enumerations.ProgramIdentifier.AutoEnrolmentOB &&
                    TaskType == TaskEnum.SendLettersPensionCentre)
                {
                    base.Description = ResourceHelper.GetString("Task.InstantSendLettersPensionCentre.Description");
                }
            }
        }

        public WebPage PageId
        {
            get => _pageId;
            set
            {
                // Set returns false when the value is unchanged, so assigning the same page again
                // leaves DoItNowAction untouched.
                if (Set(() => PageId, ref _pageId, value))
                {
                    if (ProductIdentifier.Instance.ProgramId == SDK.API.Interfaces.Enumerations.ProgramIdentifier.AutoEnrolmentOB)
                    {
                        // Resolved when PageId changes and captured by the action below; the AE
                        // service is instead resolved on the action's first run and then kept in
                        // _aeService.
                        var reportingService = ServiceContainer.Instance.Resolve<IAppServiceReporting>();
                        switch (_pageId)
                        {
                            case WebPage.PensionCentreV20_CommunicateToEmployees:
                            case WebPage.PensionCentreV21_CommunicateToEmployees:
                                // Only the pages about communicating to employees get an action under OB; any other
                                // page leaves DoItNowAction as it was.
                                DoItNowAction = a =>
                                {
                                    _aeService = _aeService ?? ServiceContainer.Instance.Resolve<IAppServiceAE>();
                                    // The selection is cleared first, so the report covers exactly
                                    // the employees selected next: every employee Reference
                                    // returned by GetAllEmployees.
                                    reportingService.ReportingOperations.ClearSelectedEmployees(SDK.API.Interfaces.CommandOperation.Execute);
                                    var employees = new System.Collections.ObjectModel.ObservableCollection<int>(
                                        _aeService.EmployeeOperations.GetAllEmployees().Data.Select(e => e.Reference));
                                    reportingService.ReportingOperations.SelectEmployees(SDK.API.Interfaces.CommandOperation.Execute, employees.ToArray());
                                    reportingService.ReportingOperations.ResetReportingErrors();
                                    // Falls back to today's date when the process date is null.
                                    var date = _aeService.PaymentOperations.GetProcessDate().Data ?? DateTime.Today;
                                    reportingService.ReportingOperations.PrintReport("AE Employee introduction letter.report", date);
                                };
                                break;
                        }
                    }
                    else
                    {
                        // The lambda reads _pageId when it runs, so it launches whichever page is
                        // current at that time.
                        DoItNowAction = a =>
                        {
                            LaunchpadHelper.Launch(_pageId, ResourceHelper.GetString("ModuleName"), false, "");
                        };
                    }
                }
            }
        }

        public override bool IsTestable => true;
    }
}
