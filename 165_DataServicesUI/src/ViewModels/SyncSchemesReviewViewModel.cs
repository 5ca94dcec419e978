using Autoenrolment.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;
using PensionProviders.AppServices.Interfaces;

namespace DataServices.UI.ViewModels
{
    public class SyncSchemesReviewViewModel : BaseSyncSchemesReviewViewModel
    {
        public SyncSchemesReviewViewModel(INavigationService ns, IAppServiceAE ae, IAppServiceProviders pdx)
           : base(ns, ae, pdx)
        {
        }

        public override int HelpId
        {
            // Fixed help topic number for the review step, returned whatever the step's state.
            get { return 11031; }
        }
    }
}
