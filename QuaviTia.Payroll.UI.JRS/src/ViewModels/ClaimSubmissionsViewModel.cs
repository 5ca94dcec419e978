/*
 * Lists the company's claim submissions and opens the details of the one selected. Each navigation
 * to the screen starts a load that builds a payroll API from the screen's parameters, reads the
 * submissions and disposes the API. Choosing a row enables ViewDetailsCommand. That command
 * navigates to the detail view, through the navigation service captured on arrival, with the
 * selected claim as a parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using Prism.Commands;
using Prism.Regions;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.JRS.Presentation;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.JRS.Views;
using QuaviTia.Payroll.UI.JRS.Wrapper;

namespace QuaviTia.Payroll.UI.JRS.ViewModels
{
    /// <summary>
    /// Lists the claim submissions kept for the company (read through the JRS controller of the
    /// payroll API built from the screen's parameters) and opens the details of the selected one.
    /// </summary>
    public class ClaimSubmissionsViewModel : CommonViewModel, INavigationAware
    {
        private readonly IJRSUIParameters _uiParameters;
        private bool _isBusy;
        /// <summary>
        /// Starts as an empty list, so the grid binding has something to show before the first load
        /// ends.
        /// </summary>
        private List<ClaimSubmissionWrapper> _claimSubmissions = new List<ClaimSubmissionWrapper>();
        private ClaimSubmissionWrapper _selectedClaim;
        private IRegionNavigationService _navigation;

        public ClaimSubmissionsViewModel(IJRSUIParameters uiParameters)
        {
            _uiParameters = uiParameters;
            // The command can run only while a claim is selected. The SelectedClaim setter raises
            // the change notification.
            ViewDetailsCommand = new DelegateCommand(OnViewDetails, () => SelectedClaim != null);
            CloseCommand = new DelegateCommand<object>(o => CloseWindow(o as Window));
        }

        public string Title { get; } = "Claim Submissions";

        public DelegateCommand ViewDetailsCommand { get; }

        public DelegateCommand<object> CloseCommand { get; }

        public bool IsBusy
        {
            get => _isBusy;
            private set => SetProperty(ref _isBusy, value);
        }

        public List<ClaimSubmissionWrapper> ClaimSubmissions
        {
            get => _claimSubmissions;
            private set => SetProperty(ref _claimSubmissions, value);
        }

        public ClaimSubmissionWrapper SelectedClaim
        {
            get => _selectedClaim;
            set
            {
                if (SetProperty(ref _selectedClaim, value))
                {
                    // Raised only when the value actually changed, because SetProperty returns
                    // false for the same value.
                    ViewDetailsCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>The load started by the last navigation to the screen.</summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        /// <summary>
        /// Always true, so Prism reuses this instance and each return reloads the list.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Stored for OnViewDetails. Before the first navigation it is null, so the command
            // does nothing.
            _navigation = navigationContext.NavigationService;
            // The load is not awaited here. Its task is kept so callers can await completion.
            NavigationTask = LoadClaimSubmissionsAsync();
        }

        /// <summary>
        /// Reads the claim submissions; they stay empty when the API cannot be built (the licence
        /// refused) or the controller reports a failure.
        /// </summary>
        internal async Task LoadClaimSubmissionsAsync()
        {
            IsBusy = true;
            try
            {
                // Each load builds its own API, and the using block disposes it even when an
                // exception is thrown.
                using (var api = PayrollApiBuilder.CreateBuilder().Configure(_uiParameters.ApiParameters.Copy()).Build())
                {
                    var result = await api.GetController<IJRSController>().GetClaimSubmissionsAsync();
                    // On failure or null data, the previous list is kept, not cleared.
                    if (result != null && result.Succeeded && result.Data != null)
                    {
                        var claims = result.Data.Select(dto => new ClaimSubmissionWrapper(dto)).ToList();
                        await SafeInvokeAsync(() => ClaimSubmissions = claims);
                    }
                }
            }
            catch (SecurityException)
            {
            }
            finally
            {
                // Inside finally, so the busy flag is cleared after a SecurityException too. Other
                // exceptions still propagate once it runs.
                await SafeInvokeAsync(() => IsBusy = false);
            }
        }

        private void OnViewDetails()
        {
            // The detail view must read the claim under this same key.
            var parameters = new NavigationParameters { { "CurrentClaim", SelectedClaim } };
            _navigation?.RequestNavigate(nameof(ClaimSubmissionDetailView), parameters);
        }
    }
}
