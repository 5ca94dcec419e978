/*
 * Marks correspondence as sent for the employees held in the view model's arguments, using the
 * reporting service when the view is saved. Initialise sets the header text to the module name and
 * then hands over to the base class. OnSave reads _arguments as an array of correspondence records
 * and calls MarkAsSent with the PrintDuplicate flag. The view closes when no validation result
 * comes back; otherwise the first validation description is shown in an error message. Any
 * exception raised during the save is reported in a message on the parent view.
 */
namespace AE.UI.ViewModels
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows;

    using Common.UI.ViewModel;

    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;

    using global::Reporting.AppServices.Interfaces;

    using SDK.API.Interfaces;
    using SDK.API.Interfaces.DTOs;

    using Theme = UK.Payroll.Common.Theme.ResourceHelper;

    /// <summary>
    /// ShowAsSentViewModel provides behaviour for the ShowAsSent view model.
    /// 
    /// This viewmodel handles UI operations to mark correspondence as sent for selected employees.
    /// </summary>
    public class ShowAsSentViewModel : PersistingViewModel
    {
        #region Fields

        private readonly IDialogService _dialogService;
        private readonly IAppServiceReporting _reportingService;

        /// <summary>
        /// Backs PrintDuplicate, which is passed to MarkAsSent as its second argument when saving.
        /// </summary>
        private bool _printDuplicate;

        #endregion


        #region Constructors

        public ShowAsSentViewModel(INavigationService ns, IAppServiceReporting reportingService, IDialogService ds)
            : base(ns)
        {
            _dialogService = ds;
            _reportingService = reportingService;
        }

        #endregion


        #region Methods

        /// <summary>
        /// Initialises the specified view model.
        /// </summary>
        /// <typeparam name="TArgs">The type of the capture request arguments.</typeparam>
        /// <param name="view">The view model.</param>
        /// <param name="args">Initialisation data.</param>
        public override void Initialise<TArgs>(IView view, TArgs args)
        {
            HeaderText = Theme.GetString("ModuleName");

            base.Initialise(view, args);
        }

        #endregion


        #region Properties

        public bool PrintDuplicate
        {
            get
            {
                return _printDuplicate;
            }

            set
            {
                Set(() => PrintDuplicate, ref _printDuplicate, value);
            }
        }

        #endregion


        #region Events

        protected override void OnSave()
        {
            // Cancel is turned off for the whole save, and the finally block leaves it off, so it
            // stays off after success, after a validation message or after an exception.
            IsCancellable = false;
            try
            {
                EmployeeCorrespondenceDTO[] newEmployees = _arguments as EmployeeCorrespondenceDTO[];
                // A null, wrongly typed or empty argument set skips the service call entirely: no
                // message is shown and the view does not close.
                if (newEmployees != null && newEmployees.Length > 0)
                {
                    // Used only for the validation error message: dismissing it closes the view
                    // without setting IsSaved.
                    Action<MessageArgs> closeAction = ma => OnRequestClose(closeResult => { });
                    var result = _reportingService.CorrespondenceOperations.MarkAsSent(CommandOperation.Execute, PrintDuplicate, newEmployees);
                    // A missing result or a missing validation list throws, and the catch below
                    // turns that into an error message.
                    if (result == null)
                    {
                        throw new InvalidOperationException("Internal error: no result returned from CorrespondenceOperations.MarkAsSent method");
                    }
                    else if (result.Validation == null)
                    {
                        throw new InvalidOperationException("Internal error: no validation results returned from CorrespondenceOperations.MarkAsSent method");
                    }
                    else
                    {
                        // Only the first validation entry is reported; an empty list counts as
                        // success, so IsSaved is set and the view asks to close.
                        var validationResult = result.Validation.FirstOrDefault();
                        if (validationResult == null)
                        {
                            IsSaved = true;
                            OnRequestClose(null);
                        }
                        else
                        {
                            // For a description "X", the text becomes "There was a problem setting
                            // the correspondence as sent for the selected employees: X".
                            string msg = string.Format("{0}: {1}", "There was a problem setting the correspondence as sent for the selected employees", validationResult.Description);
                            _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, Theme.GetString("ModuleName"), msg, closeAction, MessageBoxButton.OK));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The parent of View is found through the visual tree, and the message shows the
                // exception's text; the view is not closed.
                _dialogService.ShowMessage(Common.UI.Helpers.VisualTreeHelpers.GetParentView(View),
                                           new MessageArgs(MessageTypeEnum.Error,
                                                           "Unexpected error",
                                                           $"Sorry, an unexpected error has occurred: {ex.Message}",
                                                           MessageBoxButton.OK));
            }
            finally
            {
                IsCancellable = false;
            }
        }

        #endregion

        #region Help integration        
        /// <summary>
        /// Gets the Help Id for the current page
        /// </summary>
        public int HelpId => Theme.GetInt32("WebHelp.AutoEnrolment.Main.SendPensionCorrespondenceShowAsSent");
        #endregion
    }

}
