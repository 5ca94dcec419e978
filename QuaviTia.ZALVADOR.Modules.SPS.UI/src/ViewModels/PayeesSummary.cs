/*
 * Supplies the payee part of a dashboard. A table groups creditor statuses by filter, and four
 * lazily created asynchronous loaders count payees in those groups through the payments service,
 * then write the counts into dashboard items. The constructor creates all four items but adds only
 * three to the shared _dashboardItems list. The reconcile item joins the list only while its count
 * is above zero. GenerateItems starts every loader; each callback updates its item only on
 * success, so a failed count keeps the earlier text and status. The resolve and reconcile counts
 * are also copied to the Tag of the matching tab view models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Threading;
using Common.UI.Interfaces;
using Common.UI.Services;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SPS.UI.Helpers;
using SPS.UI.Wrappers;

namespace SPS.UI.ViewModels
{
    public class PayeesSummary : DashboardSummary
    {
        private PayeesTabViewModel _payeesViewModel;
        private Payments.AppServices.Interfaces.IAppServicePayments _servicePayments;

        private DashboardItem _toSubmit;
        private DashboardItem _toResolve;
        private DashboardItem _toReconcile;
        private DashboardItem _toApprove;

        private string _header;

        /// <summary>
        /// Each filter maps to the creditor statuses it covers, and the loaders build their count
        /// queries from these arrays. No status appears under two filters, so a reverse lookup can
        /// match at most one entry.
        /// </summary>
        public static Dictionary<PayeeFilterTypes, SDK.API.Interfaces.Enumerations.CreditorStatus[]> StatusFilters = new Dictionary<PayeeFilterTypes, SDK.API.Interfaces.Enumerations.CreditorStatus[]>
        {
            { PayeeFilterTypes.RequiresSubmission, new[] { CreditorStatus.NotSubmittedToSIPS, CreditorStatus.PayeeDetailsChanged } },
            { PayeeFilterTypes.RequiresApproval, new[] { CreditorStatus.RequiresApproval } },
            { PayeeFilterTypes.Pending, new[] { CreditorStatus.SubmittedForApproval, CreditorStatus.OnHold } },
            { PayeeFilterTypes.Rejected, new[] { CreditorStatus.Rejected } },
            { PayeeFilterTypes.UnableToProcess, new[] { CreditorStatus.InvalidPayeeDetails, CreditorStatus.UnableToProcess } },
            { PayeeFilterTypes.Queried, new[] { CreditorStatus.Query } },
            { PayeeFilterTypes.Approved, new[] { CreditorStatus.Approved } }
        };


        /// <summary>
        /// Finds the filter whose array contains the status; for example, OnHold gives Pending. A
        /// status that is listed under no filter makes First throw InvalidOperationException, and
        /// that exception reaches the message alert constructors that call this method.
        /// </summary>
        public static PayeeFilterTypes GetFilterType(CreditorStatus status)
        {
            return
                StatusFilters.First(sf => sf.Value.Contains(status)).Key;
        }
        
        public PayeesSummary(PayeesTabViewModel vm, Payments.AppServices.Interfaces.IAppServicePayments ops)
        {
            _payeesViewModel = vm;
            _servicePayments = ops;

            _toSubmit = new DashboardItem(_payeesViewModel, "Loading...", DashboardItemType.ToDo, DashboardItemStatus.Resolved);
            _toResolve = new DashboardItem(_payeesViewModel, "Loading...", DashboardItemType.ToDo, DashboardItemStatus.Resolved);
            // The reconcile item points at the reconcile tab view model from the container instead
            // of the payees tab.
            _toReconcile = new DashboardItem(ServiceContainer.Instance.Resolve<ReconcileTabViewModel>(), "Loading...", DashboardItemType.ToDo, DashboardItemStatus.Resolved);
            _toApprove = new DashboardItem(_payeesViewModel, "Loading...", DashboardItemType.Info, DashboardItemStatus.Resolved);

            _dashboardItems.Add(_toSubmit);
            _dashboardItems.Add(_toResolve);
            // _toReconcile is left out here; its loader adds it only when there is something to
            // reconcile.
            _dashboardItems.Add(_toApprove);

            // Header stays null when no payees tab view model is given.
            if (_payeesViewModel != null)
            {
                _header = _payeesViewModel.Header;
            }
        }

        public override string Header 
        {
            get { return _header; }
            // Goes through the base Set helper so that bindings are told when Header changes.
            set { Set(() => Header, ref _header, value); }
        }

        public override void GenerateItems()
        {
            // Each loader is created on first access of its property and kept. Calling
            // GenerateItems again restarts the same four loaders rather than building new ones.
            ToSubmitLoader.Start(true);
            ToResolveLoader.Start(true);
            ToReconcileLoader.Start(true);
            ToApproveLoader.Start(true);
        }

        private Common.UI.Helpers.AsyncProcessorBase _toSubmitLoader;
        private Common.UI.Helpers.AsyncProcessorBase ToSubmitLoader
        {
            get
            {
                // Counts the RequiresSubmission statuses, NotSubmittedToSIPS and
                // PayeeDetailsChanged; only the Data of the service result is used.
                return _toSubmitLoader ?? (_toSubmitLoader = new Common.UI.Helpers.AsyncProperty<int>(
                    () => _servicePayments.PayeeOperations.GetCount(StatusFilters[PayeeFilterTypes.RequiresSubmission], true).Data,
                    args =>
                    {
                        if (args.State == Common.UI.Helpers.AsyncProcessorState.Successful)
                        {
                            _toSubmit.Message = string.Format(UK.Payroll.Common.Theme.ResourceHelper.GetString("SummaryPayeesToSubmit"), args.Result);
                            // The item's status is derived from the count by the base summary's
                            // GetStatus.
                            _toSubmit.Status = GetStatus(args.Result);
                        }
                    }));
            }
        }

        private Common.UI.Helpers.AsyncProcessorBase _toResolveLoader;
        private Common.UI.Helpers.AsyncProcessorBase ToResolveLoader
        {
            get
            {
                return _toResolveLoader ?? (_toResolveLoader = new Common.UI.Helpers.AsyncProperty<int>(
                    () =>
                    {
                        // Merges three groups into a new list so the shared StatusFilters arrays
                        // are not touched: Rejected, then InvalidPayeeDetails and UnableToProcess,
                        // then Query, four statuses in all.
                        var statusList = new List<CreditorStatus>(StatusFilters[PayeeFilterTypes.Rejected]);
                        statusList.AddRange(StatusFilters[PayeeFilterTypes.UnableToProcess]);
                        statusList.AddRange(StatusFilters[PayeeFilterTypes.Queried]);
                        return _servicePayments.PayeeOperations.GetCount(statusList.ToArray(), false).Data;
                    },
                    args =>
                    {
                        if (args.State == Common.UI.Helpers.AsyncProcessorState.Successful)
                        {
                            _toResolve.Message = string.Format(UK.Payroll.Common.Theme.ResourceHelper.GetString("SummaryPayeesToResolve"), args.Result);
                            _toResolve.Status = GetStatus(args.Result);
                            // The same count is also copied to the payees tab view model's Tag.
                            _payeesViewModel.Tag = args.Result;
                        }
                    }));
            }
        }

        private Common.UI.Helpers.AsyncProcessorBase _toReconcileLoader;
        public Common.UI.Helpers.AsyncProcessorBase ToReconcileLoader
        {
            get
            {
                return _toReconcileLoader ?? (_toReconcileLoader = new Common.UI.Helpers.AsyncProperty<int>(
                    () => _servicePayments.PayeeOperations.GetPayeesForReconciliationCount().Data,
                    args =>
                    {
                        if (args.State == Common.UI.Helpers.AsyncProcessorState.Successful)
                        {
                            // Example: a count of 3 sets the synchronisation text, marks the item
                            // Error and adds it; the Contains check stops repeated runs from
                            // adding it twice. A count of 0 removes the item if it is present.
                            if (args.Result > 0)
                            {
                                _toReconcile.Message = string.Format(UK.Payroll.Common.Theme.ResourceHelper.GetString("SummaryPayeesSynchronisation"), args.Result);
                                _toReconcile.Status = DashboardItemStatus.Error;

                                if (!_dashboardItems.Contains(_toReconcile))
                                {
                                    _dashboardItems.Add(_toReconcile);
                                }
                            }
                            else
                            {
                                _dashboardItems.Remove(_toReconcile);
                            }

                            // The registration check means the reconcile tab view model is
                            // resolved here only when it is in the container; when it is, its Tag
                            // receives the count.
                            if (SimpleIoc.Default.IsRegistered<ReconcileTabViewModel>())
                            {
                                ServiceContainer.Instance.Resolve<ReconcileTabViewModel>().Tag = args.Result;
                            }   
                        }
                    }));
            }
        }

        private Common.UI.Helpers.AsyncProcessorBase _toApproveLoader;
        private Common.UI.Helpers.AsyncProcessorBase ToApproveLoader
        {
            get
            {
                return _toApproveLoader ?? (_toApproveLoader = new Common.UI.Helpers.AsyncProperty<int>(
                    () => _servicePayments.PayeeOperations.GetCount(StatusFilters[PayeeFilterTypes.RequiresApproval], true).Data,
                    args =>
                    {
                        if (args.State == Common.UI.Helpers.AsyncProcessorState.Successful)
                        {
                            _toApprove.Message = string.Format(UK.Payroll.Common.Theme.ResourceHelper.GetString("SummaryPayeesToApprove"), args.Result);
                            _toApprove.Status = GetStatus(args.Result);
                        }
                    }));
            }
        }
    }
}
