/*
 * Holds one claim submission for the detail view and a command for returning to the previous view.
 * Prism calls OnNavigatedTo, which stores the region navigation service and takes the claim from
 * the "CurrentClaim" navigation parameter. OnGoBack later uses that stored service, so it depends
 * on a navigation to this view having happened first.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.JRS.Wrapper;

namespace QuaviTia.Payroll.UI.JRS.ViewModels
{
    internal class ClaimSubmissionDetailViewModel : CommonViewModel, INavigationAware
    {
        bool _isBusy = false;
        ClaimSubmissionWrapper _claimSubmission = null;
        IRegionNavigationService _navigation;

        public ClaimSubmissionDetailViewModel()
        {            
            this.GoBackCommand = new Telerik.Windows.Controls.DelegateCommand(OnGoBack);
        }
        public Telerik.Windows.Controls.DelegateCommand GoBackCommand { get; }

        public NavigationContext NavigationContext { get; private set; }

        public string Title { get; } = "Claim Submission Details";

        public ClaimSubmissionWrapper ClaimSubmission 
        { 
            get { return _claimSubmission; }
            private set { SetProperty(ref _claimSubmission, value); }
        }

        public bool IsBusy 
        { 
            get { return _isBusy; }
            private set { SetProperty(ref _isBusy, value); }
        }

        /// <summary>
        /// Sets IsBusy and steps back through the navigation journal captured in OnNavigatedTo.
        /// This method does not clear IsBusy.
        /// </summary>
        private void OnGoBack(object obj)
        {            
            this.IsBusy = true;
            _navigation.Journal.GoBack();
        }     

        /// <summary>
        /// If "CurrentClaim" is missing or is not a ClaimSubmissionWrapper, ClaimSubmission keeps
        /// whatever value it held before. IsBusy is true only while this method runs.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            this.IsBusy = true;
            _navigation = navigationContext.NavigationService;
            if (navigationContext.Parameters.TryGetValue("CurrentClaim", out ClaimSubmissionWrapper claimSubmission))
            {
                this.ClaimSubmission = claimSubmission;
            }
            this.IsBusy = false;
        }


        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation request rather than
        /// creating a new view model.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            
        }
    }
}
