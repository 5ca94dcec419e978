/*
 * Drives the tab where imported pension schemes are matched to payroll schemes, using the matching
 * state from BaseSyncSchemesViewModel. An ImportRefreshDataMessage with DataLoaded fills the
 * scheme lists and sets the progress range, and one with DataPersisted clears the matches and
 * refreshes. Saving is allowed only once every imported scheme is matched, and then opens the
 * review step. ClearChanges undoes the matches, returning each scheme to the unmatched list.
 */
namespace DataServices.UI.ViewModels.Import
{
    using System.Linq;
    using Autoenrolment.AppServices.Interfaces;
    using Common.UI.ViewModel.Extensions;
    using Druid.MVVM.WPF.Services;
    using DataServices.UI.Helpers;
    using DataServices.UI.Messaging;
    using DataServices.UI.Wrappers;
    using PensionProviders.AppServices.Interfaces;
    using UK.Payroll.Common.Theme;

    /// <summary>
    /// ViewModel for the scheme sync screen.
    /// </summary>
    public class SchemeSyncTabViewModel : BaseSyncSchemesViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SchemeSyncTabViewModel" /> class.
        /// </summary>
        /// <param name="ns">The <see cref="INavigationService" /></param>
        /// <param name="ps">The <see cref="IAppServiceProviders" /></param>
        /// <param name="ds">The <see cref="IDialogService" /></param>
        /// <param name="ae">The <see cref="IAppServiceAE" /></param>
        public SchemeSyncTabViewModel(
            INavigationService ns, 
            IAppServiceProviders ps,
            IDialogService ds,
            IAppServiceAE ae) : base(ns, ps, ds, ae)
        {
            // The true flag makes the GalaSoft messenger also deliver message types derived from
            // ImportRefreshDataMessage.
            this.MessengerInstance.Register<ImportRefreshDataMessage>(this, true, this.HandleRefreshDataMessages);
        }

        /// <summary>
        /// Check if this screen can save.
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        protected override bool CanSave()
        {
            // Adds to the base checks, so save stays disabled while any PDX scheme is still
            // unmatched.
            return base.CanSave() && this.AreAllPDXSchemesMatchedToPayrollScheme;
        }

        /// <summary>
        /// The on save.
        /// </summary>
        protected override void OnSave()
        {
            // Both kept and removed items are passed so the review screen sees the whole set of
            // changes.
            var args = new SyncSchemesStepArguments
            {
                Schemes = this.ItemsForNextStep,
                RemovedSchemes = this.RemovedItemsForNextStep
            };

            // Nothing is written here; saving only navigates to the review view model with these
            // arguments.
            this.ShowViewModelEx(typeof(SchemeSyncReviewViewModel), args, this._ns);
        }

        /// <summary>
        /// Gets the header for the tab.
        /// </summary>
        public string Header => ResourceHelper.GetString("SchemeSyncTabHeader");

        /// <summary>
        /// Gets the HelpId
        /// </summary>
        public override int HelpId 
        {
            get { return HelpIds.ImportSchemeSyncTab; }
        }

        private void HandleRefreshDataMessages(ImportRefreshDataMessage refreshDataMessage)
        {
            switch (refreshDataMessage.MessageId)
            {
                case RefreshDataMessageEnum.DataLoaded:
                    // Matches from an earlier load are dropped before the new lists are assigned.
                    this.MatchedPDXSchemes.Clear();
                    this.PreviouslyMatchedPDXSchemes = refreshDataMessage.PreviouslyMatchedSchemes;
                    this.PDXSchemes = refreshDataMessage.NewSchemes;
                    this.CompanySchemes = refreshDataMessage.UnmatchedSchemes;
                    
                    // Add the matched schemes with the unmatched
                    if (refreshDataMessage.MatchedSchemes.Any())
                    {
                        foreach (var scheme in refreshDataMessage.MatchedSchemes)
                        {
                            this.CompanySchemes.Add(scheme);
                        }
                    }

                    // The progress range equals the number of PDX schemes awaiting a match, e.g.
                    // four new schemes give a maximum of 4.
                    this.MaxProgress = this.Tag;
                    break;
                 
                case RefreshDataMessageEnum.DataPersisted:
                    this.MatchedPDXSchemes.Clear();
                    // With no PDX schemes left and IsInitialised false, HideTab becomes true.
                    if (this.Tag == 0)
                    {
                        this.IsInitialised = false;
                    }

                    this.RefreshScreen();
                    break;
            }
        }

        /// <summary>
        /// Unmatch the payroll schemes.
        /// </summary>
        protected void UnmatchAllPayrollSchemes()
        {
            // Walks backwards so that RemoveAt(i) does not shift the items still to be visited.
            for (var i = this.MatchedPDXSchemes.Count() - 1; i >= 0; i--)
            {
                var scheme = this.MatchedPDXSchemes[i];

                // Only the first company scheme holding a match with the same UUID loses it; break
                // ends the search there.
                foreach (var matchedScheme in this.MatchedSchemes)
                {
                    var pdxSCheme = matchedScheme.MatchedSchemes.FirstOrDefault(pd => pd.UUID == scheme.UUID);
                    if (pdxSCheme != null)
                    {
                        matchedScheme.MatchedSchemes.Remove(pdxSCheme);
                        break;
                    }
                }

                this.MatchedPDXSchemes.RemoveAt(i);
                // A fresh wrapper is built from the saved scheme with false as its last argument,
                // and it goes back into the unmatched list.
                this.PDXSchemes.Add(new DataServicesPensionSchemeWrapper(scheme.Save(), scheme.Provider, scheme.PayrollPensionDescription, false));

                // The whole collection is hooked again after each add.
                this.HookPropertyChanged(this.PDXSchemes);
                // Each returned scheme moves the progress back by one, undoing the count a match
                // added.
                this.ProgressValue--;
            }

            // The screen is refreshed once, after all the schemes are moved.
            this.RefreshScreen();
        }

        protected override void CustomRefreshScreen()
        {
            // Tag and HideTab are computed from PDXSchemes and IsInitialised, so the bindings need
            // explicit notifications.
            this.RaisePropertyChanged(() => Tag);
            this.RaisePropertyChanged(() => HideTab);
        }

        /// <summary>
        /// Gets the tag.
        /// </summary>
        public int Tag => this.PDXSchemes.Count;

        /// <summary>
        /// Gets a value indicating whether [hide tab].
        /// </summary>
        public bool HideTab => this.Tag == 0 && !this.IsInitialised;

        public void ClearChanges()
        {
            this.UnmatchAllPayrollSchemes();
        }
    }
}
