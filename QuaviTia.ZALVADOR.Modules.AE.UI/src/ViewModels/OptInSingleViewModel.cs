/*
 * Handles opting in one employee. Initialise takes the first employee from OptInArguments and puts
 * its name in the header. Loading the view turns on validation and warns if the employee opted in
 * within the previous 12 months, and OnSave validates and saves on the calling thread. The page's
 * validity copies the employee's and is refreshed whenever the employee raises an IsValid change.
 * Closing asks for confirmation when there are changes, undoes them and resets the static
 * EmployeeWrapper.Mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using lanbeLix;
using UK.Payroll.Common.Theme;
using Common.UI.ViewModel;

namespace AE.UI.ViewModels
{
    public class OptInSingleViewModel : PageHeaderViewModelBase
    {
        public OptInSingleViewModel(INavigationService ns, 
            IAppServiceAE aeService, 
            IDialogService dialogService, 
            Common.UI.Reporting.IReportHelperService reportHelperService) : base(ns, aeService, dialogService, reportHelperService)           
        {
        }

        #region Properties

        public override string Title
        {
            get
            {
                return "Opt-in";
            }
        }

        public override string PagePrompt
        {
            get { return string.Empty; }
        }

        public override WebPage HelpId
        {
            get { return WebPage.ReadyToOptIn; }
        }

        EmployeeWrapper _employee;

        /// <summary>
        /// A new value is taken only when IsInitialised is true and the value differs; otherwise
        /// the assignment is dropped. The change handler moves from the old employee to the new
        /// one, so only the current employee triggers Validate.
        /// </summary>
        public EmployeeWrapper Employee
        {
            get
            {
                return _employee;
            }
            set
            {
                if (_employee != value && IsInitialised)
                {
                    if (_employee != null)
                    {
                        _employee.PropertyChanged -= _employee_PropertyChanged;
                    }

                    _employee = value;

                    if (_employee != null)
                    {
                        _employee.PropertyChanged += _employee_PropertyChanged;
                    }

                    RaisePropertyChanged(() => Employee);
                    // Raised as well because AvailablePensionSchemes is read through Employee.
                    RaisePropertyChanged(() => AvailablePensionSchemes);
                }
            }
        }

        private void _employee_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only an exact "IsValid" name triggers validation.
            if (e.PropertyName == "IsValid")
            {
                Validate();
            }
        }

        /// <summary>
        /// Null when no employee is set.
        /// </summary>
        public ICollection<PensionSchemeDTO> AvailablePensionSchemes
        {
            get
            {
                if (Employee != null)
                {
                    return Employee.AvailablePensionSchemes;
                }

                return null;
            }
        }
        #endregion

        #region ViewModelBase overrides

        public override void Initialise<A>(IView view, A args)
        {
            EmployeeWrapper.Mode = EmployeeModeEnum.OptIn;

            // Initialise is called here to ensure PensionType value set on Employee object below.
            base.Initialise(view, args);

            // Any further employees in the list are ignored.
            if (args is OptInArguments)
            {
                OptInArguments arguments = args as OptInArguments;

                // We should never need to loop through and select the active employee
                Employee = arguments.Employees.FirstOrDefault();

                // Add the employee's name to the title in view		        
                Context1 = Employee.DisplayName;
            }
            else
            {
                // Thrown after base initialisation has already run and Mode has been set.
                throw new ArgumentException("OptInSingleViewModel expects a single EmployeeWrapper as an argument");
            }
        }

        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            base.OnViewLoaded(e);

            //activate validation
            EnableValidation();
            // Both the page and the employee start validating only after the view has loaded.
            Employee.EnableValidation();

            if (Employee.HasOptedInInPrevious12Months)
            {
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.DefaultOk, ResourceHelper.GetString("ModuleName"), "This employee has opted in to a pension scheme within the last 12 months. You’re not required to accept this opt in request, but may choose to do so.", MessageBoxButton.OK));
            }
        }

        /// <summary>
        /// Copies the employee's failure text and validity. With no employee, IsValid keeps its
        /// current value.
        /// </summary>
        public override bool Validate(bool force = false)
        {
            if (Employee != null)
            {
                GeneralValidationFailureText = Employee.GeneralValidationFailureText;
                IsValid = Employee.IsValid;
            }

            return IsValid;
        }

        #region Save
        /// <summary>
        /// If validation fails, nothing is saved and no message is shown.
        /// </summary>
        protected override void OnSave()
        {
            IsCancellable = false;

            try
            {
                bool valid = Validate();

                if (true == valid)
                {
                    OptInHelper helper = new OptInHelper(_aeService);
                    List<EmployeeWrapper> employees = new List<EmployeeWrapper>();

                    // The save receives a one-item list with IsEditable set, the same flag the
                    // multi-employee page uses to mark selection.
                    Employee.IsEditable = true;
                    employees.Add(Employee);

                    OperationResult result = helper.Save(employees);

                    // Closing happens only from a message callback, so when Message is empty the
                    // page stays open after success or failure alike.
                    Action<MessageArgs> closeAction = ma => OnRequestClose(_ => { });

                    if (result.Success)
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.DefaultOk, ResourceHelper.GetString("ModuleName"), result.Message, closeAction, MessageBoxButton.OK));
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.ErrorOk, ResourceHelper.GetString("ModuleName"), result.Message, closeAction, MessageBoxButton.OK));
                        }
                    }
                }
            }
            finally
            {
                // Restored even if the save throws, so the page can still be cancelled.
                IsCancellable = true;
            }
        }
        #endregion

        public override void OnClosing(Action<bool> closingAction)
        {
            bool canClose = true;

            if (IsCancellable)
            {
                // Runs only when closing is allowed. Setting Employee to null goes through the
                // setter, which detaches the change handler.
                Action tidyUpAction = () =>
                {
                    if (canClose)
                    {
                        EmployeeWrapper.Mode = EmployeeModeEnum.Normal;
                        ValidationHelper.ClearValidationErrors(Employee);
                        Employee = null;
                    }
                };

                // Changed data needs a Yes from the user; closingAction is then called from the
                // callback and the method returns early.
                if (Employee.HasChanged)
                {
                    _dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), "Are you sure you want to cancel?  All your changes will be lost and you will be returned to the Assessment view.",
                        ma =>
                        {
                            canClose = ma.Result == MessageResultEnum.Yes;

                            if (canClose)
                            {
                                Employee.IsEditable = false;
                                Employee.UndoAll(false);

                                base.OnClosing(null);

                                tidyUpAction();
                            }

                            closingAction(canClose);
                        },
                        MessageBoxButton.YesNo));
                    return;
                }
                else
                {
                    tidyUpAction();
                }
            }
            else
            {
                canClose = false;
            }

            closingAction(canClose);
        }

        #endregion
    }
}
