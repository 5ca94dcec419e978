namespace ED.UI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;
    using ED.UI.Wrappers;
    using ExportDocuments.AppServices.Interfaces;
    using ExportDocuments.AppServices.Interfaces.DTOs;

    /// <summary>
    /// The email resolution stage of the upload current payslips workflow. It lists each current
    /// employee in the upload whose email address another employee receiving online reports also
    /// uses. For each one the user either keeps the address, which takes the clashing employees off
    /// the service, or amends it to an address nobody else uses. The choices are written to the
    /// workflow's args, which the upload then applies.
    /// </summary>
    public class EmailResolutionViewModel : ViewModelBase
    {
        private readonly IExportDocumentsAppService _payslipsService;
        private StageCurrentViewModelArgs _args;
        private List<OnlineReportsEmployeeDTO> _onlineReportsEmployees = new List<OnlineReportsEmployeeDTO>();
        private Dictionary<int, string> _storedEmailAddresses = new Dictionary<int, string>();
        private ObservableCollection<EmailResolutionWrapper> _emailResolutions;
        private string _pleaseWaitText;

        public EmailResolutionViewModel(INavigationService ns, IExportDocumentsAppService payslipsService)
            : base(ns)
        {
            _payslipsService = payslipsService;
        }

        public ObservableCollection<EmailResolutionWrapper> EmailResolutions
        {
            get { return _emailResolutions; }
            set { Set(() => EmailResolutions, ref _emailResolutions, value); }
        }

        public string PleaseWaitText
        {
            get { return _pleaseWaitText; }
            set { Set(() => PleaseWaitText, ref _pleaseWaitText, value); }
        }

        /// <summary>
        /// Valid once every clash is resolved, either by keeping the address or by a valid,
        /// unique new one.
        /// </summary>
        public override bool IsValid
        {
            get { return EmailResolutions != null && EmailResolutions.All(e => e.IsValid); }
            set { }
        }

        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise(view, args);
            _args = args as StageCurrentViewModelArgs;

            var result = _payslipsService.ManageEmployeeOperations.GetOnlineReportsEmployees(null, false);
            _onlineReportsEmployees = result.Validation.Succeeded && result.Data != null
                ? result.Data.Where(e => e.ReceiveOnlineReports && !string.IsNullOrWhiteSpace(e.EmailAddress)).ToList()
                : new List<OnlineReportsEmployeeDTO>();
            _storedEmailAddresses = _onlineReportsEmployees.ToDictionary(e => e.Reference, e => e.EmailAddress);

            var uploaded = _args?.EmployeeNumbers ?? new List<int>();
            var resolutions = new List<EmailResolutionWrapper>();
            foreach (var employee in _onlineReportsEmployees.Where(e => e.WorkEndDate == null && uploaded.Contains(e.Reference)))
            {
                var clashing = _onlineReportsEmployees
                    .Where(other => other.Reference != employee.Reference && string.Equals(other.EmailAddress, employee.EmailAddress, StringComparison.OrdinalIgnoreCase))
                    .ToList();
                if (!clashing.Any())
                {
                    continue;
                }

                var wrapper = new EmailResolutionWrapper(new EmailResolutionDTO
                {
                    Reference = employee.Reference,
                    CurrentEmployeeFullName = FullName(employee),
                    ClashingEmployeeFullName = string.Join(", ", clashing.Select(FullName)),
                    ClashingEmployeeReferences = clashing.Select(c => c.Reference).ToList(),
                    DuplicatedEmail = employee.EmailAddress
                });
                wrapper.Initialise(view);
                resolutions.Add(wrapper);
            }

            EmailResolutions = new ObservableCollection<EmailResolutionWrapper>(resolutions);
            foreach (var wrapper in resolutions)
            {
                wrapper.SetIsDuplicateEmailFunc(IsDuplicateEmail);
                wrapper.PropertyChanged += WrapperPropertyChanged;
            }

            UpdateArgs();
        }

        public override void OnClosed()
        {
            if (EmailResolutions != null)
            {
                foreach (var wrapper in EmailResolutions)
                {
                    wrapper.PropertyChanged -= WrapperPropertyChanged;
                }
            }

            base.OnClosed();
        }

        private static string FullName(OnlineReportsEmployeeDTO employee)
        {
            return $"{employee.Forename} {employee.Surname}";
        }

        /// <summary>
        /// An address is a duplicate when another employee receiving online reports keeps it: one
        /// with no row here, or one whose row still shows it.
        /// </summary>
        private bool IsDuplicateEmail(string email, int reference)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return false;
            }

            var rows = EmailResolutions ?? new ObservableCollection<EmailResolutionWrapper>();
            return _storedEmailAddresses
                       .Where(e => e.Key != reference && string.Equals(e.Value, email, StringComparison.OrdinalIgnoreCase))
                       .Any(e => rows.All(r => r.Reference != e.Key))
                   || rows.Any(r => r.Reference != reference && string.Equals(r.DuplicatedEmail, email, StringComparison.OrdinalIgnoreCase));
        }

        private void WrapperPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(EmailResolutionWrapper.DuplicatedEmail)
                || e.PropertyName == nameof(EmailResolutionWrapper.AmendEmail)
                || e.PropertyName == nameof(EmailResolutionWrapper.UseExistingEmail))
            {
                UpdateArgs();
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        /// <summary>
        /// Amended rows become employees saved with their new address; rows keeping the address
        /// take their clashing employees off the service.
        /// </summary>
        private void UpdateArgs()
        {
            if (_args == null)
            {
                return;
            }

            _args.AmendedEmployees = EmailResolutions
                .Where(r => r.AmendEmail && !r.UseExistingEmail)
                .Select(r =>
                {
                    var employee = _onlineReportsEmployees.First(e => e.Reference == r.Reference);
                    employee.EmailAddress = r.DuplicatedEmail;
                    return employee;
                })
                .ToList();

            var clashingReferences = EmailResolutions
                .Where(r => r.UseExistingEmail && !r.AmendEmail && r.ClashingEmployeeReferences != null)
                .SelectMany(r => r.ClashingEmployeeReferences)
                .Distinct()
                .ToList();
            _args.EmployeesToDelete = _onlineReportsEmployees.Where(e => clashingReferences.Contains(e.Reference)).ToList();
        }
    }
}
