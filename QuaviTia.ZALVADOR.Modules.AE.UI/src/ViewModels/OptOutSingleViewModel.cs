/*
 * Runs a page that opts a single employee out of auto-enrolment. Initialise takes OptOutArguments,
 * sets the EmployeeWrapper mode to OptOut and binds the first employee, whose IsValid changes
 * re-run Validate so the page mirrors the wrapper's validity and failure text. Save sends that
 * employee in a one-item list to OptOutHelper, shows any result message and then asks to close the
 * page. Closing is refused while a save is running, asks for confirmation only when there are
 * unsaved changes, and on close undoes edits and sets the mode back to Normal.
 */
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Reporting;
using AECommon.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using Reporting.AppServices.Interfaces;
using lanbeLix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme;
using Common.UI.ViewModel;

namespace AE.UI.ViewModels
{
    public class OptOutSingleViewModel : PageHeaderViewModelBase
    {
        public OptOutSingleViewModel(INavigationService ns, IAppServiceAE aeService, IAppServiceReporting reportingService, IReportStrategyFactory strategyFactory, IDialogService dialogService, IReportHelperService reportHelperService)
            : base(ns, aeService, dialogService, reportHelperService)
        {}

        #region Properties
        public override string Title
        {
            get { return "Opt-out"; }
        }

        public override string PagePrompt
        {
            get { return string.Empty; }
        }

        public override WebPage HelpId
        {
            get { return WebPage.AutoEnrolmentOptOut; }
        }

        private EmployeeWrapper _employee;
        private string _message = string.Empty;
        public EmployeeWrapper Employee
        {
            get { return _employee; }
            set
            {
                // Assignments made while IsInitialised is false are dropped. The handler moves
                // from the old wrapper to the new one, so only the current employee can trigger
                // Validate.
                if (_employee != value && IsInitialised)
                {
                    if (_employee != null) _employee.PropertyChanged -= _employee_PropertyChanged;
                    _employee = value;
                    if (_employee != null) _employee.PropertyChanged += _employee_PropertyChanged;
                    RaisePropertyChanged(() => Employee);                   
                }
            }
        }
        #endregion

        #region Private
       

        /// <summary>
        /// When the employee view-model changes its validity state, re-validate this entity
        /// </summary>
        private void _employee_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to IsValid re-run validation; every other property change on the
            // employee is ignored here.
            if(e.PropertyName == nameof(WrapperBase<EmployeeDTO>.IsValid))
            {
                Validate();
            }
        }
        #endregion

        #region Public methods
        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise(view, args);

            // Any argument type other than OptOutArguments is rejected with an exception.
            if (args is OptOutArguments)
            {
                // The mode is set on EmployeeWrapper itself, so it applies beyond this instance;
                // closing the page resets it to Normal.
                EmployeeWrapper.Mode = EmployeeModeEnum.OptOut;
                var data = args as OptOutArguments;
                // Only the first employee in the arguments is bound; any others are ignored.
                Employee = data.Employees.FirstOrDefault();
                Context1 = Employee.DisplayName;
            }
            else
                throw new ArgumentException("OptOutSingleViewModel expects a single EmployeeWrapper as an argument");
        }

        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            base.OnViewLoaded(e);

            // Validation is switched on before the entitled-worker notice, so the page already
            // shows its validation state while the message is open.
            EnableValidation(true);

            // The notice appears only when both conditions hold: the employee is Enrolled and is
            // an EntitledWorker.
            if (Employee.AEStatus == AutoEnrolmentStatus.Enrolled && Employee.AEType == JobHolderStatus.EntitledWorker)
            {
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("ModuleName"), "Entitled workers who did not meet the requirements for automatic enrolment aren’t eligible for a refund if they leave a pension scheme.", System.Windows.MessageBoxButton.OK));
            }
        }
        #endregion

        #region Validate
        public override bool Validate(bool force = false)
        {
            // With no employee bound, the last stored IsValid is returned unchanged.
            if (Employee != null)
            {
                GeneralValidationFailureText = Employee.GeneralValidationFailureText;
                IsValid = Employee.IsValid;              
            }

            return IsValid;           
        }
        #endregion

        #region Command actions
        protected override void OnSave()
        {
            // While this is false, a close request reaches the else branch of OnClosing and is
            // refused, so the page cannot close mid-save.
            IsCancellable = false;

            try
            {
                if (Validate())
                {                    
                    var helper = new OptOutHelper(_aeService);
                    var employees = new List<EmployeeWrapper>();

                    // Opt-out arguments.  Pass this EmployeeWrapper instance to save.
                    Employee.IsEditable = true;
                    employees.Add(Employee);

                    // The helper takes a list, so the single employee is wrapped in a one-element
                    // list.
                    var result = helper.Save(employees);

                    // done is also used as the dialog callback, so when a message is shown, the
                    // close waits until the user presses OK.
                    Action<MessageArgs> done = (ma) =>
                    {
                        IsCancellable = true;
                        OnRequestClose(closed => { });
                    };

                    // A non-empty message shows a dialog and defers closing. With no message,
                    // done(null) closes at once, whether the save succeeded or failed.
                    if (result.Success)
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(View, new MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Information, ResourceHelper.GetString("ModuleName"),
                                 result.Message, done, System.Windows.MessageBoxButton.OK));
                            // Returning here skips done(null) below, so the close is requested
                            // only once, from the dialog callback.
                            return;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(View, new MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                                result.Message, done, System.Windows.MessageBoxButton.OK));
                            return;
                        }
                    }

                    done(null);
                }
            }
            finally
            {
                // The finally block also runs on the early returns, so IsCancellable is true again
                // before the user dismisses the result dialog.
                IsCancellable = true;
            }
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            // Starts true so that an unchanged employee closes straight away.
            bool canClose = true;

            if (IsCancellable)
            {
                // The tidy-up runs only when closing goes ahead. It clears the EmployeeWrapper
                // mode and validation errors before unbinding the employee.
                Action tidyUpAction = () =>
                {
                    if (canClose)
                    {
                        EmployeeWrapper.Mode = EmployeeModeEnum.Normal;
                        Employee.ClearValidationErrors();
                        Employee = null;
                    }
                };

                // Only unsaved changes trigger the Yes/No confirmation; an unchanged employee
                // closes at once with canClose true, after running the tidy-up.
                if (Employee.HasChanged)
                {
                    // A Yes answer sets canClose to true and a No answer to false. closingAction
                    // gets that answer only after the user responds.
                    Action<MessageArgs> c = (ma) =>
                    {
                        canClose = (ma.Result == MessageResultEnum.Yes);

                        if (canClose)
                        {
                            // The handler is detached before UndoAll, so an IsValid change raised
                            // while undoing cannot re-run Validate.
                            _employee.PropertyChanged -= _employee_PropertyChanged;
                            Employee.IsEditable = false;
                            Employee.UndoAll();
                            base.OnClosing(null);
                            tidyUpAction();
                        }

                        closingAction(canClose);

                    };

                    _dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), "Are you sure you want to cancel?  All your changes will be lost and you will be returned to the Assessment view.", c, MessageBoxButton.YesNo));
                    // Returning here keeps closingAction from being called before the user
                    // answers.
                    return;
                }

                tidyUpAction();
            }
            else
            {
                // During a save the close is refused, and no tidy-up runs.
                canClose = false;
            }

            closingAction(canClose);
        }

        #endregion
    }
}
