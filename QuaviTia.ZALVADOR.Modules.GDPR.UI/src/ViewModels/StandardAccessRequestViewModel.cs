/*
 * Lists employees eligible for a standard access request in a grid and prints a report for the
 * ones the user ticks. The base grid view model runs the load function and hands its result to
 * OnDataLoaded, which fills AllItems; IsBusy is raised at the start of the load and lowered in
 * that callback. Printing sends the ticked employees to the reporting service by Reference, then
 * previews the report named by a resource string. CanPrint depends on the selection count, so
 * selection changes force WPF to requery commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using Common.UI.Helpers;
using Common.UI.Reporting;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GDPR.AppServices.Interfaces;
using GDPR.AppServices.Interfaces.DTOs;
using GDPR.UI.Helpers;
using GDPR.UI.Interfaces;
using GDPR.UI.Wrappers;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using ResourceHelper = UK.Payroll.Common.Theme.ResourceHelper;

namespace GDPR.UI.ViewModels
{
    /// <summary>
    /// ViewModel for the StandardAccessRequestPage/Page.xaml
    /// </summary>
    public class StandardAccessRequestViewModel : SingleGridViewModel<StandardRequestWrapper, StandardRequestDTO, NoFiltersEnum>, IHeaderProvider
    {
        #region Header
        public string Header => ResourceHelper.GetString("StandardRequest.Title");
        /// <summary>
        /// Loading this grid cannot be cancelled.
        /// </summary>
        public bool CanCancel => false;

        #endregion

        #region Constructors
        private readonly IAppServiceReporting _reportingService;
        private readonly IGDPRAppService _gdprService;

        public StandardAccessRequestViewModel(INavigationService ns,
                                             IAppServiceReporting rs,
                                             IGDPRAppService gdprService ) : base(ns,false)
        {
            _reportingService = rs;
            _gdprService = gdprService;
        }

        #endregion

        #region Commands

        private ICommand _printCommand;
        public ICommand PrintCommand
        {
            get
            {
                if (_printCommand == null)
                {
                    _printCommand = new RelayCommand(OnPrint, CanPrint);
                }
                return _printCommand;
            }
        }

        private ICommand _readMoreHyperlinkCommand;

        public ICommand ReadMoreHyperlinkCommand
        {
            get
            {
                return _readMoreHyperlinkCommand ??
                       (_readMoreHyperlinkCommand = new RelayCommand(() =>
                                                                 {
                                                                     string redirectID =
                                                                         ResourceHelper.GetString(
                                                                             "StandardRequest.Help.RedirectId");
                                                                     if (redirectID != null)
                                                                     {
                                                                         AEWebRedirectHelper.NavigateTo(redirectID);
                                                                     }
                                                                 }));
            }
        }
        #endregion

        protected override Func< DataServiceResult< IEnumerable< StandardRequestWrapper>> > InitialiseDataLoadFunction()
        {
            return ()=>
            {
                this.IsBusy = true;

                // A failed call, or an empty or missing employee list, leaves this list empty, so
                // the grid shows no rows; the returned result carries no validation.
                var possibleEmployees = new List<StandardRequestDTO>();
                IResult<GDPR.AppServices.Interfaces.GDPREmployeeCollections> result =
                    _gdprService.EmployeeOperations.GetGDPRStandardRequestEmployees();

                if (result.Validation.Succeeded)
                {
                    if (result.Data?.Employees?.Any() == true)
                    {
                        possibleEmployees.AddRange(result.Data.Employees);
                    }

                   
                }

                IEnumerable<StandardRequestWrapper> items = WrapperFactory.WrapObjects<StandardRequestWrapper, StandardRequestDTO>(possibleEmployees);
                
                return new DataServiceResult<IEnumerable<StandardRequestWrapper>>(null, items);
            };
        }

        protected override Action<CallbackArgs< DataServiceResult< IEnumerable< StandardRequestWrapper>>>> InitialiseDataLoadedAction()
        {
            return OnDataLoaded;
        }


        protected override Func<IEnumerable<StandardRequestWrapper>, IEnumerable<StandardRequestWrapper>> Filter(NoFiltersEnum filter,
                                                                                        object tag = null)
        {
            return l => l;
        }
        #region Validated Properties

        private AsyncProcessorBase _allDataLoader;
        /// <summary>
        /// Prints the report rather than loading the grid; created once and reused for every print.
        /// </summary>
        private AsyncProcessorBase AllDataLoader
        {
            get
            {
                if (_allDataLoader == null)
                {
                    _allDataLoader = new DataServiceAsyncProperty<bool>(
                        () =>
                        {
                            IsGeneratingReport = true;
                            // The earlier selection is cleared first, so only rows of
                            // FilteredItems with IsSelected set now are sent, by their Reference.
                            _reportingService.ReportingOperations.ClearSelectedEmployees(CommandOperation.Execute);
                            IResult res = _reportingService.ReportingOperations.SelectEmployees(CommandOperation.Execute, FilteredItems.Where( e => e.IsSelected).Select( e => e.Reference).ToArray());
                            // The run's result is whether selecting the employees succeeded.
                            return new DataServiceResult<bool>(res.Validation, res.Validation.Succeeded); 
                        },
                        ca =>
                        {
                            if (ca.State == AsyncProcessorState.Successful)
                            {
                                // The preview needs a Windows Forms owner, so the main window's
                                // handle is wrapped in a NativeWindow; the report is dated
                                // ProcessDate when set, otherwise today.
                                System.Windows.Forms.IWin32Window win = new NativeWindow();
                                ((NativeWindow)win).AssignHandle(new WindowInteropHelper(System.Windows.Application.Current.MainWindow).Handle);
                                IsGeneratingReport = false;
                                _reportingService.ReportingOperations.PreviewReport(ResourceHelper.GetString("StandardAccessRequest.ReportName"), ProcessDate.HasValue ? ProcessDate.Value : DateTime.Today, win, String.Empty);
                            }
                            else
                            {
                                IsGeneratingReport = false;
                            }
                        });
                }
                return _allDataLoader;
            }
        }

        private bool _isGeneratingReport;
        public bool IsGeneratingReport
        {
            get { return _isGeneratingReport; }
            set { Set(()=>IsGeneratingReport,ref _isGeneratingReport,value); }
        }
        /// <summary>
        /// The please wait text to display while the grid is loading
        /// </summary>
        public string PleaseWaitText => ResourceHelper.GetString("RetrievingEmployeesText");
        #endregion
        #region Command Implementation
        void OnPrint()
        {
            AllDataLoader.Start(true);
        }

        /// <summary>
        /// Print needs at least one ticked row and no report in progress; IsGeneratingReport is
        /// true from the start of a print run until its callback.
        /// </summary>
        bool CanPrint() => SelectedItemCount > 0 && !IsGeneratingReport;
        #endregion

        /// <summary>
        /// Forces WPF to re-run CanExecute checks such as CanPrint, which reads SelectedItemCount.
        /// </summary>
        protected override void OnSelectedItemsChanged()
        {
            CommandManager.InvalidateRequerySuggested();
            base.OnSelectedItemsChanged();
        }

        /// <summary>
        /// A null result on success gives an empty grid, and any other state leaves AllItems as it
        /// was. IsBusy is cleared in every case, ending the wait started by the load function.
        /// </summary>
        private void OnDataLoaded(CallbackArgs<DataServiceResult<IEnumerable<StandardRequestWrapper>>> args)
        {
            if (args.State == AsyncProcessorState.Successful)
            {
                AllItems = args.Result != null
                               ? new ObservableCollection<StandardRequestWrapper>(args.Result.Data)
                               : new ObservableCollection<StandardRequestWrapper>();
            }

            this.IsBusy = false;
        }


        #region HelpHandler
        private int _helpId = 10609;
        public int HelpId
        {
            get
            {
                return _helpId;
            }
            set
            {
                Set(() => HelpId, ref _helpId, value,false);
            }
        }
        #endregion
    }
}
