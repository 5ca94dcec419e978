/*
 * Final wizard stage: it lists the employees chosen for upload, totals their payslips and offers a
 * printable summary, a link to the employer portal and, under the licence flag, a choice to notify
 * employees. Initialise takes the selected employees from the shared StageViewModelArgs and marks
 * the stage valid only when at least one is selected. ViewHasLoaded then fetches the online
 * reports employees and turns duplicate e-mail addresses into warning messages. The portal and
 * notification options switch between two paths on ProductIdentifier's licence flag.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Wrappers;
using Common.UI.Helpers;
using ED.UI.Helpers;
using ED.UI.Wrappers;
using Druid.MVVM.WPF.View;
using ExportDocuments.AppServices.Interfaces.Enums;
using GalaSoft.MvvmLight.Command;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;

namespace ED.UI.ViewModels
{
    public class UploadSummaryViewModel : StageViewModelBase
    {
        private StageViewModelArgs _args;
        private readonly IExportDocumentsAppService _payslipsService;
        private RelayCommand _visitPayslipsPortalCommand;
        private ObservableCollection<string> _invalidPayslips;
        private ICollection<UploadHistoricalEmployeeWrapper> _summaries;
        private Dictionary<int, string> _emailAddresses = new Dictionary<int, string>();

        public UploadSummaryViewModel(INavigationService ns, IExportDocumentsAppService payslipService) : base(ns)
        {
            PrintSummaryCommand = new RelayCommand(PrintSummary);
            _payslipsService = payslipService;
        }

        public override void Initialise<A>(IView view, A args)
        {
            // These args are kept in _args, which SummaryDescription and NotifyEmployees rely on.
            _args = args as StageViewModelArgs;
            base.Initialise(view, args);

            if (_payslipsService != null && _args != null && _args.Employees != null)
            {
                // Only selected employees become summaries. For example, five employees with two
                // ticked give two summaries and IsValid true, while none ticked gives IsValid
                // false and hides Finish through CanShowFinish.
                Summaries = new List<UploadHistoricalEmployeeWrapper>(_args.Employees.Where(e => e.IsSelected));
                IsValid = Summaries != null && Summaries.Any();
            }
        }

        public override void ViewHasLoaded(IView view)
        {
            // GetOnlineReportsEmployees is called with null and the returned DTOs are wrapped.
            // This runs on every view load, so the warnings are rebuilt each time.
            var onlineReportsEmployeeWrappers = WrapperFactory.WrapObjects<OnlineReportsEmployeeWrapper, OnlineReportsEmployeeDTO>(_payslipsService.ManageEmployeeOperations.GetOnlineReportsEmployees(null).Data);
            // Duplicate detection runs over this map and the wrappers, and
            // GetDuplicateErrorMessages then takes its messages from the wrappers.
            _emailAddresses = EmailHelper.BuildEmailList(onlineReportsEmployeeWrappers);
            EmailHelper.FindDuplicateEmailAddresses(_emailAddresses, onlineReportsEmployeeWrappers);
            InvalidPayslips = new ObservableCollection<string>(EmailHelper.GetDuplicateErrorMessages(onlineReportsEmployeeWrappers));
            // The InvalidPayslips setter raises nothing, so the collection and both dependent
            // properties are raised here by hand.
            RaisePropertyChanged(() => InvalidPayslips);
            RaisePropertyChanged(() => InvalidPayslipsHeading);
            RaisePropertyChanged(() => ShowInvalidPayslips);
        }

        #region properties 

        public string SummaryDescription
        {
            get
            {
                var output = string.Empty;

                // NumberOfPayslips is summed over all summaries, so 2, 1 and 4 give 7, and that
                // total fills the resource format with the date range. With no summaries, the text
                // is empty.
                var payslips = 0;

                if (Summaries != null)
                {
                    foreach (var summary in Summaries)
                    {
                        payslips += summary.NumberOfPayslips;
                    }

                    output = ResourceHelper.GetString("SummaryDescription");
                    output = string.Format(output, payslips, _args.FromDate, _args.ToDate);
                }

                return output;
            }
        }

        public string VisitPortalHeading
        {
            get { return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("Cake.Setup.VisitPortalTitle") : ResourceHelper.GetString("VisitPortalHeading"); }
        }

        public string VisitPortalDescription
        {
            get { return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRVisitPortalDescription") : ResourceHelper.GetString("VisitPortalDescription"); }
        }

        public ICollection<UploadHistoricalEmployeeWrapper> Summaries
        {
            get
            {
                return _summaries;
            }
            set
            {
                _summaries = value;
                // SummaryDescription is derived from this collection, so it is re-raised here; no
                // change is raised for Summaries itself.
                RaisePropertyChanged(() => SummaryDescription);
            }
        }

        public override bool CanShowFinish
        {
            get
            {
                // Finish is offered only when Initialise found at least one selected employee.
                return IsValid;
            }
        }

        public bool ShowInvalidPayslips
        {
            // This reads false before ViewHasLoaded, because the getter below supplies an empty
            // collection.
            get { return InvalidPayslips.Count > 0; }
        }

        public string InvalidPayslipsHeading
        {
            get
            {
                var output = string.Empty;

                // The heading is empty when there are no messages; otherwise the count fills the
                // resource format, so three duplicates give the heading with 3.
                if (InvalidPayslips.Count > 0)
                {
                    output = ResourceHelper.GetString("InvalidPayslipsHeading");
                    output = string.Format(output, InvalidPayslips.Count);
                }

                return output;
            }
        }

        public ObservableCollection<string> InvalidPayslips
        {
            get
            {
                // The collection is created on first read so that Count is never taken on null.
                if (_invalidPayslips == null)
                {
                    _invalidPayslips = new ObservableCollection<string>();
                }
                return _invalidPayslips;
            }
            set
            {
                _invalidPayslips = value;
            }
        }

        /// <summary>
        /// Description for completion screen
        /// </summary>
        public string InfoDescription
        {
            get { return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRInfoDescription") : ResourceHelper.GetString("InfoDescription"); }
            
        }

        public bool NotifyEmployees
        {
            // This is the inverse of SuppressNotifications on the args, so ticking notify clears
            // suppression. It reads _args, which Initialise must have set.
            get { return !_args.SuppressNotifications; }
            set { _args.SuppressNotifications = !value; }
        }

        public bool CanShowNotifyEmployees
        {
            // The notify option is available only under the licence flag.
            get { return ProductIdentifier.Instance.CakeHRLicensed; }
        }

        public ICommand PrintSummaryCommand { get; private set; }

        public ICommand VisitPayslipsPayslipsPortalCommand
        {
            get
            {
                // The command is created on first access and reused after that.
                return _visitPayslipsPortalCommand ??
                       (_visitPayslipsPortalCommand = new RelayCommand(VisitPayslipsPortal));
            }
        } 
        #endregion
        
        /// <summary>
        /// Opens the Payslips Portal
        /// </summary>
        private void VisitPayslipsPortal()
        {
            // The licence flag picks which service's LaunchEmployerPortal runs.
            if (ProductIdentifier.Instance.CakeHRLicensed)
            {
                _payslipsService.CakeServiceOperations.LaunchEmployerPortal();
            }
            else
            {
                _payslipsService.PayslipsServiceOperations.LaunchEmployerPortal();
            }
        }

        /// <summary>
        /// Prints a summary of the payslips to be uploaded
        /// </summary>
        private void PrintSummary()
        {
            var args = new PrintSummaryArguments();

            var period = string.Empty;

            // The period text is filled only when both dates have values; otherwise the report
            // gets an empty period.
            if (Args.FromDate != null && Args.ToDate != null) period = string.Format(ResourceHelper.GetString("PrintSummaryHistoricalUploadPeriodText"), Args.FromDate.Value, Args.ToDate.Value);

            var summaryReport = new OnlinePayslipsSummaryReport()
            {
                SummaryCreated = System.DateTime.Now,
                Employees = BuildSummaryReportEmployeeList(),
                ProcessPeriod = period
            };

            // This is the same total as SummaryDescription, accumulated onto the report.
            if (Summaries != null)
            {
                foreach (var summary in Summaries)
                {
                    summaryReport.TotalPayslipsCount += summary.NumberOfPayslips;
                }
            }

            var companyDetails = _payslipsService.CompanyOperations.GetCompanyDetails();
            // The employer name is set only when the company lookup succeeded and returned data.
            if (companyDetails.Validation.Succeeded && companyDetails.Data != null)
            {
                summaryReport.EmployerName = companyDetails.Data.CompanyName;
            }

            var document = PayslipsSummaryReportBuilder.Build(summaryReport);
            args.Document = document;
            // The built document is passed to PrintSummaryViewModel through PrintSummaryArguments.
            ShowViewModel<PrintSummaryViewModel, PrintSummaryArguments>(args);
        }

        private List<string> BuildSummaryReportEmployeeList()
        {
            if (Summaries != null)
            {
                var list = new List<string>();
                var employeeText = ResourceHelper.GetString("PrintSummaryHistoricalEmployeeText");

                foreach (var summary in Summaries)
                {
                    // The third format argument is a plural suffix: one payslip, or zero, gets an
                    // empty suffix, and two or more get s.
                    var item = string.Format(employeeText, summary.FullName, summary.NumberOfPayslips, "");
                    if (summary.NumberOfPayslips > 1)
                    {
                        item = string.Format(employeeText, summary.FullName, summary.NumberOfPayslips, "s");
                    }
                    list.Add(item);
                }

                return list;
            }

            // With no summaries, the result is an empty list rather than null.
            return new List<string>();
        }
    }
}
