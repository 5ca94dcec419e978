/*
 * A view model that lets the user resolve email addresses shared by several employees registered
 * for online documents, then publish payslips. On first navigation it loads the employees, keeps
 * only the registered ones, and builds one resolution row per employee reference. The rows ask
 * this class whether their edited address clashes, and every change to a row's address re-checks
 * the whole list. Publishing runs in a fixed order: delete the employees chosen for removal, save
 * the amended addresses, then hand over to the payslip publishing service, which closes the window
 * when it finishes.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Events;
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Model;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using QuaviTia.Payroll.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    public class EmailResolutionViewModel : CommonViewModel, INavigationAware
    {
        #region Fields and properties

        private readonly IPayslipPublishService _payslipPublishService;
        private readonly SageDialogService _dialogService;

        /// <summary>
        /// Registered employees from the last successful load. It stays null until then, so
        /// IsDuplicateEmail reports no clash before loading. DeleteEmployees blanks entries here so
        /// they stop matching any address.
        /// </summary>
        private List<ManageEmployeesWrapper> _onlineReportsEmployees;
        /// <summary>
        /// Set only after a load succeeds, so a failed load is tried again on the next navigation.
        /// </summary>
        private bool _isInitialised = false;
        private ObservableCollection<EmailResolutionWrapper> _emailResolutions;

        private bool _isBusy;
        private string _loadingMessage;

        public ICommand CloseCommand { get; set; }
        public ICommand BackCommand { get; set; }
        public ICommand PublishCommand { get; set; }
        public ICommand PrintSummaryCommand { get; set; }

        internal IExportDocumentsAuthenticatedUIParameters UIParameters { get; set; }
        internal NavigationContext NavigationContext { get; set; }
        internal string SageHrPortalUrl { get; private set; }
        internal string HrPortalErrorMessage { get; private set; }

        public ObservableCollection<EmailResolutionWrapper> EmailResolutions
        {
            get { return _emailResolutions; }
            set
            {
                // A new collection can change whether every row is valid, so bindings on
                // CanPublishPayslips must be told as well.
                SetProperty(ref _emailResolutions, value);
                RaisePropertyChanged(nameof(CanPublishPayslips));
            }
        }

        /// <summary>
        /// False while there are no rows loaded. An empty collection gives true, because All is
        /// true over no items.
        /// </summary>
        public bool CanPublishPayslips
        {
            get
            {
                if (EmailResolutions == null)
                {
                    return false;
                }

                return EmailResolutions.All(w => w.IsValid);
            }
        }

        internal IPayrollApi Api { get; }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                SetProperty(ref _isBusy, value);
            }
        }

        public string LoadingMessage
        {
            get { return _loadingMessage; }
            set
            {
                SetProperty(ref _loadingMessage, value);
            }
        }
        #endregion

        public EmailResolutionViewModel(SageDialogService dialogService, IPayrollApi api, ILaunchUrlInBrowserHelper launchUrlHelper, IPayslipPublishService payslipPublishService)
        {
            _payslipPublishService = payslipPublishService;
            _dialogService = dialogService;
            this.Api = api;
            IsBusy = false;
            Initialize();
        }

        /// <summary>
        /// A change to one row's address can create or clear a clash in any other row. So each
        /// row's HasDuplicateEmailAddress is recomputed against the whole current list, not only
        /// the row that changed.
        /// </summary>
        private void EmailWrapper_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(EmailResolutionWrapper.DuplicatedEmail))
            {
                foreach (var item in this.EmailResolutions)
                {
                    item.HasDuplicateEmailAddress = this.IsDuplicateEmail(item.DuplicatedEmail, item.Reference, this.EmailResolutions);
                }
            }
        }

        private void Initialize()
        {
            // Prism delegate commands take the window as their parameter, so the close path can
            // close the window that invoked them. CanClose and CanPublish return true for any
            // argument.
            IsBusy = false;
            CloseCommand = new DelegateCommand<Window>(OnClose, CanClose);
            BackCommand = new DelegateCommand<Window>(OnBack);
            PublishCommand = new DelegateCommand<Window>(OnPublish, CanPublish);
        }

        public async void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (_isInitialised)
            {
                return;
            }

            // This must run before GetEmployeeReferences, which reads NavigationContext.
            InitialiseNavigationContext(navigationContext);

            try
            {
                IsBusy = true;

                LoadingMessage = ResourceHelper.GetString("HR.UploadCurrentPayslips.LoadingUI");

                var employeesToManageResponse = await Api.GetController<IExportDocumentsController>().GetEmployeesToManageForOnlineDocumentsAsync();

                // Employees not registered for online documents are dropped here. They never get a
                // resolution row and never count as a clash.
                _onlineReportsEmployees = employeesToManageResponse.Data
                    .Where(dto => dto.RegisteredForOnlineDocuments)
                    .Select(dto => new ManageEmployeesWrapper(dto)).ToList();

                // This needs _onlineReportsEmployees already filled, because without the
                // navigation parameter it falls back to every registered reference.
                var employeeRefs = GetEmployeeReferences();
                // Calculate the history of the current employees clashing emails.
                var employeeResolutionInfos = EmailHelper.GetEmailResolutionInfos(_onlineReportsEmployees, employeeRefs).ToList();
                // One wrapper per resolution info. These are the same objects that are put into
                // EmailResolutions and then wired up below.
                var employeeEmailValidationWrappers = employeeResolutionInfos.Select(info => new EmailResolutionWrapper(info)).ToList();

                await SafeInvokeAsync(() =>
                {
                    // Update the UI for the current email resolutions (probably the return trip from "Amend Payroll Staff Members").
                    this.EmailResolutions = new ObservableCollection<EmailResolutionWrapper>(employeeEmailValidationWrappers);
                });
                // The handlers are attached after EmailResolutions is assigned, so the duplicate
                // lookup sees the complete list from its first call.
                foreach (var wrapper in employeeEmailValidationWrappers)
                {
                    // Give the wrapper its function to lookup any dups (so it can do this without having to ask us in code behind)
                    wrapper.SetIsDuplicateEmailFunc(
                        (email, reference) => this.IsDuplicateEmail(email, reference, this.EmailResolutions)
                    );

                    // Cant figure how to unsubscribe, but this is only called once for the lifetime of a view - when it is opened.
                    wrapper.PropertyChanged += EmailWrapper_PropertyChanged;
                    // Lets views bound to CanPublishPayslips refresh whenever one row's validity
                    // flips.
                    wrapper.PropertyChanged += (s, e) =>
                    {
                        if (e.PropertyName == nameof(EmailResolutionWrapper.IsValid))
                        {
                            RaisePropertyChanged(nameof(CanPublishPayslips));
                        }
                    };
                    
                }

                // This is set only once loading succeeds, so a later navigation to this view does
                // not load again.
                _isInitialised = true;
            }
            catch (Exception ex)
            {
                // A failure shows an error dialog. _isInitialised stays false, so the next
                // navigation tries to load again.
                await SafeInvokeAsync(() => ShowErrorMessage(ex.Message));
            }
            finally
            {
                // The busy state is cleared on both success and failure.
                IsBusy = false;
                LoadingMessage = string.Empty;
            }
        }

        private void InitialiseNavigationContext(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;
            // Only the value of the first navigation parameter is examined. If there are no
            // parameters, FirstOrDefault yields a pair with a null value, the pattern fails, and
            // UIParameters keeps its previous value.
            if ((navigationContext?.Parameters.FirstOrDefault().Value is IExportDocumentsAuthenticatedUIParameters param))
            {
                this.UIParameters = param;
            }
        }

        private void ShowErrorMessage(string message)
        {
            // The dialog view reads its settings from the single "Parameters" entry. It is owned
            // by the main window when one exists.
            var parameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = DialogType.Error,
                        MainText = message,
                        Size = DialogSize.Normal,
                        Title = ResourceHelper.GetString("HR.ErrorMessage.Title"),
                        ConfirmButtonText = "OK"
                    }
                }
            };

            _dialogService.ShowDialog("DialogView", parameters, null, Application.Current?.MainWindow);
        }

        private List<int> GetEmployeeReferences()
        {
            List<int> referencesWithDuplicateEmails;

            // When the caller passes "EmployeeReferences", only those references are resolved. The
            // value is read with "as", so a value of another type becomes null.
            if (NavigationContext.Parameters.ContainsKey("EmployeeReferences"))
            {
                referencesWithDuplicateEmails = NavigationContext.Parameters["EmployeeReferences"] as List<int>;
            }
            else
            {
                referencesWithDuplicateEmails = _onlineReportsEmployees.Select(e => e.Reference).ToList();
            }

            return referencesWithDuplicateEmails;
        }

        /// <summary>
        /// Decides whether an email used by the row with a given reference clashes with someone
        /// else. Example: employees 5 and 7 are both registered with a@x and both have rows.
        /// Checking a@x for 5 finds employee 7. If row 7 still holds a@x, it is a clash. If row 7
        /// was edited to b@x, there is no clash. If 7 has no row at all, its stored address stands,
        /// which is also a clash. Comparisons ignore case.
        /// </summary>
        private bool IsDuplicateEmail(string email, int reference, ObservableCollection<EmailResolutionWrapper> emailResolutions)
        {
            if(this._onlineReportsEmployees == null || emailResolutions == null)
            {
                return false;
            }

            var onlineEmployees = this._onlineReportsEmployees.Where(emp => emp.Reference != reference && !string.IsNullOrWhiteSpace(emp.EmailAddress) && emp.EmailAddress.Equals(email, StringComparison.OrdinalIgnoreCase)).ToList();

            // No registered employee holds this address. The only possible clash is then with
            // another row's edited address.
            if (!onlineEmployees.Any())
            {
                return emailResolutions.Any(er => 
                    er.Reference != reference && 
                    !string.IsNullOrWhiteSpace(er.DuplicatedEmail) && 
                    er.DuplicatedEmail.Equals(email, StringComparison.OrdinalIgnoreCase)
                );
            }

            var dupeRefs = onlineEmployees.Select(emp => emp.Reference).ToList();

            // The other employee has a row, and that row still carries the same address.
            bool dupeOfEmployeeNotYetDealtWith = dupeRefs.Any(
                (refId) => emailResolutions.Any(
                    (er) => 
                        er.Reference == refId && 
                        er.Reference != reference &&
                        !string.IsNullOrWhiteSpace(er.DuplicatedEmail) && 
                        er.DuplicatedEmail.Equals(email, StringComparison.OrdinalIgnoreCase)
                )
            );

            // The other employee has no row in this list, so its stored address cannot change here
            // and counts as a clash.
            bool dupeOfEmployeeAlreadyDealtWith = dupeRefs.Any(
                (refId) => !emailResolutions.Any(
                    (er) => er.Reference == refId
                )
            );

            return dupeOfEmployeeNotYetDealtWith || dupeOfEmployeeAlreadyDealtWith;
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public bool CanClose(Window obj)
        {
            return true;
        }

        public bool CanPublish(Window obj)
        {
            return true;
        }

        private void OnClose(Window obj)
        {
            CloseWindow(obj);
        }

        private void OnBack(Window obj)
        {
            // The upload view receives the same authenticated parameters it passed in, so it can
            // resume. Nothing happens if no navigation context was stored.
            var parameters = new NavigationParameters() {
                { "UIParameters", UIParameters }
            };
            NavigationContext?.NavigationService.RequestNavigate("UploadCurrentPayslipsView", parameters);
        }

        private async void OnPublish(Window obj)
        {
            // Progress<string> lets the publishing service report status text straight into
            // LoadingMessage.
            var progress = new Progress<string>(msg => LoadingMessage = msg);
            
            IsBusy = true;

            try
            {
                LoadingMessage = ResourceHelper.GetString("HR.EmailResolution.DeletingEmployees");

                // Delete the employees first. If we amend first, the database will end up first with 2 clashing emails.
                var employeesToDelete = this.GetEmployeesToDelete();
                // Deletion uses UIParameters.AuthenticationToken, so it is skipped entirely when
                // nothing is chosen for removal.
                if (employeesToDelete.Any())
                {
                    await this.DeleteEmployees(employeesToDelete);
                }

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.EmailResolution.AmendingEmployees"));
                // Now amend employees in the database
                var employeesToAmend = this.GetEmployeesToAmend();

                // update the ones we're going to publish to the database first (we have all but the clash with existing record so far)
                UpdateAmendedEmployeeEmails(employeesToAmend);

                // The DTOs already carry the edited addresses at this point, set by
                // UpdateAmendedEmployeeEmails.
                if (employeesToAmend.Any())
                {
                    await this.UpdateEmployeesInDatabase(employeesToAmend);
                }

                // The completion delegate clears the busy state and closes the window. The finally
                // block then clears busy and the message again.
                await _payslipPublishService.PublishPayslipsAsync(
                    progress, 
                    obj,
                    async delegate
                    {
                        await SafeInvokeAsync(() => IsBusy = false);
                        CloseWindow(obj);
                    });
            }
            catch (Exception ex)
            {
                // Any failure from delete, amend or publish stops the remaining steps and shows an
                // error dialog.
                await SafeInvokeAsync(() => ShowErrorMessage(ex.Message));
            }
            finally
            {
                await SafeInvokeAsync(() => {
                    IsBusy = false;
                    LoadingMessage = string.Empty;
                });
            }
        }

        /// <summary>
        /// Rows where the user chose to amend the address rather than keep the existing one. The
        /// resulting DTOs still hold the stored address until UpdateAmendedEmployeeEmails runs.
        /// </summary>
        private List<EmployeeToManageForOnlineDocumentsDTO> GetEmployeesToAmend()
        {
            return this._onlineReportsEmployees
                .Where(
                // Where we have set the user to use a different email than the clashing one, and where the email address in the local collection is different from the on in the collection of resolutions
                emp => EmailResolutions.Any(res => res.Reference == emp.Reference && res.AmendEmail && !res.UseExistingEmail)
                )
                .Select(emp => emp.ToDto()).ToList();
        }

        /// <summary>
        /// Rows that keep their own address mark their clashing employees for deletion. Rows with a
        /// null clash list are skipped. Distinct stops an employee from being deleted twice: rows
        /// listing [7, 9] and [7] give [7, 9].
        /// </summary>
        private List<EmployeeToManageForOnlineDocumentsDTO> GetEmployeesToDelete()
        {
            // Get all references indicated as references that we should delete.
            var clashingReferences = this
                .EmailResolutions
                .Where(res => !res.AmendEmail && res.UseExistingEmail && res.ClashingEmployeeReferences != null)
                .SelectMany(res => res.ClashingEmployeeReferences)
                .Distinct().ToList();

            // Only references found among the loaded registered employees are returned.
            return this._onlineReportsEmployees
                .Where( emp => clashingReferences.Contains(emp.Reference) )
                .Select( emp => emp.ToDto() )
                .ToList();
        }

        /// <summary>
        /// Each DTO takes the edited address of the first row with the same reference. A DTO with
        /// no matching row keeps its stored address.
        /// </summary>
        private void UpdateAmendedEmployeeEmails(List<EmployeeToManageForOnlineDocumentsDTO> amendedEmployees)
        {
            foreach (var employee in amendedEmployees)
            {
                var resolutionWrapper = this.EmailResolutions.FirstOrDefault(res => res.Reference == employee.Reference);

                if (resolutionWrapper != null)
                {
                    employee.EmailAddress = resolutionWrapper.DuplicatedEmail;
                }
            }
        }

        private async Task UpdateEmployeesInDatabase(List<EmployeeToManageForOnlineDocumentsDTO> amendedEmployees)
        {
            // Shared by the amend and delete paths. It sends the whole list in one call.
            await Api.GetController<IExportDocumentsController>().SetEmployeesToManageForOnlineDocumentsAsync(amendedEmployees);
        }

        private async Task DeleteEmployees(List<EmployeeToManageForOnlineDocumentsDTO> employeesToDelete)
        {
            // The remote deletion is done by reference and needs the token from UIParameters.
            await Api.GetController<IExportDocumentsController>().DeleteServiceEmploymentsAsync(
                employeesToDelete
                    .Select( e => e.Reference )
                    .ToList(), UIParameters.AuthenticationToken);

            // Blanking the address and registration on both the DTO and the local wrapper keeps
            // the saved data and IsDuplicateEmail consistent. The deleted employees no longer
            // match any address.
            foreach(var employee in employeesToDelete)
            {
                // Use these to update clashing references to this deleted employee.
                employee.EmailAddress = string.Empty;
                employee.RegisteredForOnlineDocuments = false;
                // Use this to blank out any local employee data
                var localEmployeeRecord = _onlineReportsEmployees.FirstOrDefault(e => e.Reference == employee.Reference);
                if(localEmployeeRecord != null)
                {
                    localEmployeeRecord.EmailAddress = string.Empty;
                    localEmployeeRecord.RegisteredForOnlineDocuments = false;
                }
            }

            // The blanked records are saved before the amend step, so no amended address collides
            // with a deleted employee's old one.
            await this.UpdateEmployeesInDatabase(employeesToDelete);
        }
    }
}
