/*
 * Provides the review step of the scheme sync wizard; it passes its services straight to the base
 * review view model and only supplies its own help id.
 */
using Autoenrolment.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;
using PensionProviders.AppServices.Interfaces;
using DataServices.UI.Helpers;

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
            get { return HelpIds.PDXSetupReviewPensionSchemeMatch; }
        }
    }
}
