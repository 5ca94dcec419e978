/*
 * Sends pension correspondence for a set of employees, by email or by print with an optional
 * duplicate, and then reports the outcome. EmailCorrespondence and PrintCorrespondence share one
 * field, so changing either raises change notification for both. OnSave passes the _arguments
 * array to the reporting service and counts distinct employees for the success text. It shows a
 * message whose callback closes the dialog. While the save runs, IsCancellable is false and
 * OnClosing refuses to close.
 */
using Autoenrolment.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight.Command;
using System;
using System.Linq;
using UK.Payroll.Common.Theme;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using Common.UI.Interfaces;
using System.Windows;
using System.Text;
using SDK.API.Interfaces.DTOs;
using SDK.API.Interfaces.Enumerations;
using SDK.API.Interfaces;

namespace AE.UI.ViewModels
{
    public class SendPensionCorrespondenceDialogViewModel : PersistingViewModel
    {
        protected readonly IAppServiceAE _aeService;
        protected readonly IAppServiceReporting _reportingService;
        protected readonly IDialogService _dialogService;
        /// <summary>
        /// Starts true, so email is selected when the dialog opens.
        /// </summary>
        private bool _emailCorrespondence;
        private bool _printDuplicate;

        public SendPensionCorrespondenceDialogViewModel(INavigationService vs, IAppServiceAE aes, IAppServiceReporting rs, IDialogService ds, IModuleLicenceInformation mli)
            : base(vs)
        {
            _aeService = aes;
            _reportingService = rs;
            _dialogService = ds;
            _emailCorrespondence = true;
            HeaderText = ResourceHelper.GetString("ModuleName");
        }

        public bool EmailCorrespondence
        {
            get { return _emailCorrespondence; }
            set
            {
                // Set returns true only when the value actually changed, and only then is the
                // paired property notified.
                if (Set(() => EmailCorrespondence, ref _emailCorrespondence, value))
                {
                    this.RaisePropertyChanged(() => PrintCorrespondence);
                }
            }
        }

        public bool PrintCorrespondence
        {
            get { return !_emailCorrespondence; }
            set
            {
                // Stores the inverse in the shared field, so setting PrintCorrespondence to true
                // sets it to false. Set raises EmailCorrespondence itself, and the next line
                // raises PrintCorrespondence.
                if (Set(() => EmailCorrespondence, ref _emailCorrespondence, !value))
                {
                    this.RaisePropertyChanged(() => PrintCorrespondence);
                }
            }
        }

        public bool PrintDuplicate
        {
            get { return _printDuplicate; }
            set
            {
                Set(() => PrintDuplicate, ref _printDuplicate, value);
            }
        }

        public bool IsNotInstant
        {
            get
            { 
                return (ProductIdentifier.Instance.ProgramId != ProgramIdentifier.INSTANT);                
            }
        }

        public int HelpId
        {
            get
            {
                return ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Main.SendPensionCorrespondenceSend");
            }
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            // Cleared on every Initialise; OnSave sets it to true only after a send with no
            // validation errors.
            IsSaved = false;
        }

        protected override void OnSave()
        {
            IsCancellable = false;
            try
            {
                // If _arguments is not an EmployeeCorrespondenceDTO array, or the array is empty,
                // nothing is sent and no message appears.
                if (_arguments is EmployeeCorrespondenceDTO[])
                {
                    var empCorresDTOList = _arguments as EmployeeCorrespondenceDTO[];
                    if (empCorresDTOList != null && empCorresDTOList.Length > 0)
                    {
                        // Closes the dialog once the message is dismissed; it is used for both the
                        // success and the error message.
                        Action<MessageArgs> action = (MessageArgs ma) => OnRequestClose((CloseResult) => { });

                        var sendCorrespondenceResult = _reportingService.CorrespondenceOperations.SendCorrepondence(CommandOperation.Insert, EmailCorrespondence, _printDuplicate, empCorresDTOList);
                        if (sendCorrespondenceResult.Validation.Count() == 0)
                        {
                            // Counts distinct NINumber and EmployeeName pairs, so three DTOs with
                            // two for the same employee give 2 and the text says "employees"; a
                            // count of 1 drops the "s".
                            int count = empCorresDTOList
                                .Select(item => new { item.NINumber, item.EmployeeName })
                                .Distinct()
                                .Count();
                            string s = count > 1 ? "s" : string.Empty;
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("You’ve successfully produced letters for {0} employee{1}.", count, s);
                            if (ProductIdentifier.Instance.ProgramId != ProgramIdentifier.INSTANT)
                            {
                                sb.AppendLine();
                                sb.AppendLine("A copy of the letter has also been saved in the employee’s record.");
                            }

                            string message = sb.ToString();
                            IsSaved = true;
                            _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("ModuleName"), message, action, MessageBoxButton.OK));
                        }
                        else
                        {
                            _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), "There was a problem printing and emailing reports for the selected employees", action, MessageBoxButton.OK));
                        }
                    }
                }
            }
            finally
            {
               // Runs even if the service throws, so closing is allowed again.
               IsCancellable = true;
            }
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            bool canClose = true;
            if (IsCancellable)
            {
                // The base handler runs only when closing is allowed, and closingAction then
                // receives false while a save is in progress.
                base.OnClosing(null);
            }
            else
            {
                canClose = false;
            }

            closingAction(canClose);
        }
    }
}
