namespace DataServices.UI.ViewModels
{
    using Autoenrolment.AppServices.Interfaces;
    using DataServices.UI.Messaging;
    using Druid.MVVM.WPF.Services;
    using PensionProviders.AppServices.Interfaces;

    /// <summary>
    /// Class SchemeSyncReviewViewModel.
    /// Implements the <see cref="DataServices.UI.ViewModels.BaseSyncSchemesReviewViewModel" />
    /// </summary>
    /// <seealso cref="DataServices.UI.ViewModels.BaseSyncSchemesReviewViewModel" />
    public class SchemeSyncReviewViewModel : BaseSyncSchemesReviewViewModel
    {
        #region - Constructors -
        /// <summary>
        /// Initializes a new instance of the <see cref="SchemeSyncReviewViewModel" /> class.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="ae">The ae.</param>
        /// <param name="pdx">The PDX</param>
        public SchemeSyncReviewViewModel(INavigationService ns, IAppServiceAE ae, IAppServiceProviders pdx) : base(ns, ae, pdx)
        {
        }
        #endregion - Constructors -

        #region - Methods -

        /// <summary>
        /// Called when [save].
        /// </summary>
        protected override void OnSave()
        {
            // calls to do actual sync
            base.OnSave();

            // tell main window to reload stuff if need be post changes to schemes.
            MessengerInstance.Send(new ImportRefreshDataMessage(RefreshDataMessageEnum.DataPersisted));

            //call delegate that closes window this will only occur after save command completes
            RequestCloseAction(r =>
            {
            });
        }
        #endregion - Methods -
    }
}
