/*
 * Drives a page that postpones one employee. Initialise takes the first employee from
 * PostponementArguments, clears its postponement end date unless it is already Postponed, and
 * binds it as Employee, whose IsValid changes drive page validation. Save calls
 * PostponementHelper.Save synchronously on a one-item list with the employee marked editable, then
 * reports the OperationResult before requesting close. Closing undoes unsaved changes, asking for
 * confirmation only when an end date has been entered, and resets the shared EmployeeWrapper mode
 * to Normal.
 */
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces.Enumerations;
using Common.UI.Reporting;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Wrappers;
using lanbeLix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using UK.Payroll.Common.Theme;
using Telerik.Windows.Data;
using Common.UI.ViewModel;

namespace AE.UI.ViewModels
{
    public class PostponementSingleViewModel : PageHeaderViewModelBase
    {

        #region Fields

        private EmployeeWrapper _employee;
        private string _message = string.Empty;

        #endregion
        #region Constructors

        public PostponementSingleViewModel(INavigationService ns, IAppServiceAE aeService, IDialogService dialogService, IReportHelperService reportHelperService)
            : base(ns, aeService, dialogService, reportHelperService)
        {
        }

        #endregion

        #region Properties

        public override string Title
        {
            get
            {
                return "Postpone";
            }
        }

        public override string PagePrompt
        {
            get { return string.Empty; }
        }

        public override WebPage HelpId
        {
            get { return WebPage.PensionCentreV20_Postponement; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Mode is set on the type, so Postpone applies to every wrapper until OnClosing sets it
        /// back to Normal.
        /// </summary>
        public override void Initialise(IView view)
        {

            base.Initialise(view);

            //Open the Wrapper for editing
            EmployeeWrapper.Mode = EmployeeModeEnum.Postpone;

            // switch on validation for this page
            EnableValidation(true);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter ignores assignments made before IsInitialised is true and assignments of the
        /// same instance. It moves the IsValid handler from the old employee to the new one and
        /// turns on the new employee's validation. Setting null, as tidy-up does, only unsubscribes
        /// the old employee.
        /// </summary>
        public EmployeeWrapper Employee
        {
            get
            { return _employee; }
            set
            {
                if (_employee != value && this.IsInitialised)
                {
                    if (_employee != null)
                    {
                        _employee.PropertyChanged -= _employee_PropertyChanged;
                    };

                    _employee = value;

                    if (_employee != null)
                    {
                        Employee.EnableValidation(true);
                        _employee.PropertyChanged += _employee_PropertyChanged;
                    };

                    RaisePropertyChanged(() => Employee);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This is an exact, case-sensitive match, unlike the multiple-employee page, which ignores
        /// case.
        /// </summary>
        private void _employee_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsValid")
            {
                Validate(false);
            }
        }

        #endregion

        /// <summary>
        /// Any other argument type throws ArgumentException. Only the first employee is used, and
        /// unless it is already Postponed its end date is cleared, so the page starts with no end
        /// date.
        /// </summary>
        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise(view, args);

            if (args is PostponementArguments)
            {
                var employee = (args as PostponementArguments).Employees.FirstOrDefault();

                if(employee.AEStatus != AutoEnrolmentStatus.Postponed)
                {
                    employee.PostponementEnd = null;
                }

                Employee = employee;

                Context1 = Employee.DisplayName;

                Validate();
            }
            else
            {
                throw new ArgumentException("PostponementSingleViewModel expects PostponementArguments as an argument");
            }
        }

        /// <summary>
        /// With no employee, the page reports valid and leaves IsValid untouched; otherwise the
        /// page's IsValid mirrors the employee's.
        /// </summary>
        public override bool Validate(bool force = false)
        {
            var isvalid = true;

            if (Employee != null)
            {
                IsValid = isvalid = Employee.IsValid;
            }

            return isvalid;
        }

        /// <summary>
        /// Unlike the multiple-employee page, the save runs on the calling thread. The finally
        /// block re-enables closing on every exit path, including failed validation and exceptions.
        /// </summary>
        protected override void OnSave()
        {
            IsCancellable = false;

            try
            {
                if (Validate())
                {
                    var helper = new PostponementHelper(_aeService);
                    var postponements = new List<EmployeeWrapper>();

                    // The employee is marked as selected, the same flag the multiple-employee page
                    // uses for the items to postpone.
                    Employee.IsEditable = true;

                    postponements.Add(Employee);

                    var result = helper.Save(postponements);

                    var onok = new Action<MessageArgs>((ma) =>
                    {
                        IsCancellable = true;

                        OnRequestClose((bool cb) => { /*The result of this can' be acted upon*/ });
                    });

                    if (result.Success)
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("ModuleName"), result.Message, onok, System.Windows.MessageBoxButton.OK));

                            return;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Warning, ResourceHelper.GetString("ModuleName"), result.Message, onok, System.Windows.MessageBoxButton.OK));

                            return;
                        }
                    }

                    // With no message to show, the page closes straight away.
                    onok(null);
                }
            }
            finally
            {
                IsCancellable = true;
            }
        }

        /// <summary>
        /// When IsCancellable is false, closing is refused. A changed employee with an end date
        /// triggers a Yes/No dialog, and askUserAction itself calls closingAction with the answer,
        /// so that path returns early and runs no tidy-up on No. A changed employee without an end
        /// date is undone without asking. Every other allowed path resets Mode and sets Employee to
        /// null.
        /// </summary>
        public override void OnClosing(Action<bool> closingAction)
        {
            var canClose = true;

            if (IsCancellable)
            {
                var tidyUpAction = new Action(() =>
                {
                    if (canClose)
                    {
                        // Close the Wrapper for editing
                        EmployeeWrapper.Mode = EmployeeModeEnum.Normal;

                        // Tidy up 
                        ValidationHelper.ClearValidationErrors(Employee);
                        Employee = null;
                    }
                });

                if (Employee.HasChanged)
                {
                    if (Employee.PostponementEnd.HasValue)
                    {
                        var askUserAction = new Action<MessageArgs>((ma) =>
                        {
                            canClose = ma.Result == MessageResultEnum.Yes;

                            if (canClose)
                            {
                                _employee.PropertyChanged -= _employee_PropertyChanged;

                                Employee.IsEditable = false;

                                Employee.UndoAll();

                                tidyUpAction();
                            }

                            closingAction(canClose);
                        });

                        _dialogService.ShowMessage(this.View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), "Are you sure you want to cancel?  All your changes will be lost and you will be returned to the Assessment view.",
                                                                                askUserAction, System.Windows.MessageBoxButton.YesNo));

                        return;
                    }
                }

                // This point is reached when the employee is unchanged, or changed with no end
                // date; only the second case is undone.
                if (Employee.HasChanged)
                {
                    if (!Employee.PostponementEnd.HasValue)
                    {
                        _employee.PropertyChanged -= _employee_PropertyChanged;

                        Employee.IsEditable = false;

                        Employee.UndoAll();
                    }
                }
                tidyUpAction();
            }
            else
            {
                canClose = false;
            }

            closingAction(canClose);
        }
    }
}
