namespace AE.HillValley.ViewModels.OrganiseData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autoenrolment.AppServices.Interfaces;
    using AE.HillValley.UserControls;
    using AE.HillValley.Wrappers;
    using AECommon.Wrappers;
    using Druid.MVVM.WPF.Services;
    using UK.Payroll.Common.Theme;
    using AE.HillValley.Filters;

    /// <summary>
    /// Step of the journey to update a persons leave status.
    /// </summary>
    /// <seealso cref="Druid.MVVM.WPF.ViewModel.MultipleModelViewModel{AE.HillValley.Wrappers.HillValleyEmployeeWrapper}" />
    public class HowDidTheyLeaveViewModel : OrganiseDataStepViewModelBase<HowDidTheyLeaveCollection>
    {
        /// <summary>
        /// The staging date
        /// </summary>
        private DateTime? _stagingDate;

        /// <summary>
        /// The AE application.
        /// </summary>
        private readonly IAppServiceAE _ae;

        /// <summary>
        /// Initializes a new instance of the <see cref="HowDidTheyLeaveViewModel" /> class.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="ds">The ds.</param>
        /// <param name="ae">The ae.</param>
        public HowDidTheyLeaveViewModel(INavigationService ns, IDialogService ds, IAppServiceAE ae)
            : base(ns, ds, false)
        {
            _ae = ae;
            HelpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.HowDidTheyLeave");
        }

        /// <summary>
        ///     Initialise the ViewModel.
        /// </summary>
        /// <param name="view">The view.</param>
        public override void Initialise(Druid.MVVM.WPF.View.IView view)
        {
            // Read once per initialisation, before the base call, so the filters below see the
            // staging date. If the setting returns no date, every "LeftScheme >= _stagingDate"
            // test is false, because a lifted comparison with null is false.
            _stagingDate = _ae.SettingsOperations.GetTPRStagingDate().Data;
            base.Initialise(view);
        }

        /// <summary>
        /// Filters the specified filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="tag">The tag.</param>
        /// <returns>A collective result</returns>
        protected override Func<IEnumerable<HillValleyEmployeeWrapper>, IEnumerable<HillValleyEmployeeWrapper>> Filter(AEStatusFilterEnum filter, object tag = null)
        {
            switch (filter)
            {
                case AEStatusFilterEnum.All:
                    // && binds tighter than ||, so any AutoEnrolled employee is listed whatever
                    // their schemes. Everyone else needs a left-scheme date on or after staging.
                    return l => l.Where(e => e.EmployeeQualifyingSchemes != null 
                                        && e.EmployeeQualifyingSchemes.Any(ea => ea.LeftScheme.HasValue) 
                                        && e.EmployeeQualifyingSchemes.Any(eq => eq.LeftScheme >= _stagingDate)
                                        || e.NotEnrolledStatus == NotEnrolledStatusEnum.PreviouslyOptionOutOrLeft);
                case AEStatusFilterEnum.Incomplete:
                    return l => l.Where(e =>
                    {
                        // An employee goes straight to the AutoEnrolled checks when the schemes
                        // are null, when none has a leave date while the status is neither
                        // Left nor OptOut, or when no leave date is on or after
                        // staging. Anyone else counts as incomplete.
                        if (e.EmployeeQualifyingSchemes == null
                        || !e.EmployeeQualifyingSchemes.Any(ea => ea.LeftScheme.HasValue
                                && e.AEStatus != SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus.Left
                                && e.AEStatus != SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus.OptOut)
                                || !e.EmployeeQualifyingSchemes.Any(eq => eq.LeftScheme >= _stagingDate))
                        {
                            if (e.NotEnrolledStatus == NotEnrolledStatusEnum.PreviouslyOptionOutOrLeft)
                            {
                                // An assessed AutoEnrolled employee with a scheme to opt out of,
                                // whose opt-out request was received, stays incomplete until the
                                // opted-out scheme join date is set. All other AutoEnrolled
                                // employees reach the return below and count as incomplete.
                                if (e.AEStatus != SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus.None && e.PensionSchemeToOptOutOf != null)
                                    if (e.OptOutRequestReceived.HasValue)
                                        return !e.OptedOutSchemeJoinedDate.HasValue;
                                return true;
                            }
                            else
                                return false;
                        }
                        return true;
                    });
                case AEStatusFilterEnum.Complete:
                    return l => l.Where(e =>
                    {
                        // A left-scheme employee is complete only once their status is
                        // Left or OptOut and a leave date falls on or after staging.
                        // This mirrors the incomplete test above.
                        if (e.EmployeeQualifyingSchemes == null
                        || !e.EmployeeQualifyingSchemes.Any(ea => ea.LeftScheme.HasValue
                                && (e.AEStatus == SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus.Left
                                    || e.AEStatus == SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus.OptOut)
                                    && e.EmployeeQualifyingSchemes.Any(eq => eq.LeftScheme >= _stagingDate)))
                        {
                            // An AutoEnrolled opt-out becomes complete only once both the request
                            // date and the opted-out scheme join date are present. Without a
                            // request date it falls through to false.
                            if (e.NotEnrolledStatus == NotEnrolledStatusEnum.PreviouslyOptionOutOrLeft
                                && e.AEStatus != SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus.None
                                && e.PensionSchemeToOptOutOf != null)
                                if (e.OptOutRequestReceived.HasValue)
                                    return e.OptedOutSchemeJoinedDate.HasValue;
                            return false;
                        }
                        return true;
                    });
                default:
                    // Any other filter value leaves the list unfiltered.
                    return l => l;
            }
        }

        /// <summary>
        /// Gets the string resource identifier.
        /// </summary>
        /// <value>
        /// The string resource identifier.
        /// </value>
        protected override string StringResourceId
        {
            get { return OrganiseDataEnum.HowDidTheyLeave.ToString(); }
        }

        /// <summary>
        /// Gets the opt out count.
        /// </summary>
        /// <value>
        /// The opt out count.
        /// </value>
        public int OptOutCount
        {
            // Counts only the items the current filter shows, so the figure changes when the
            // filter changes.
            get { return FilteredItems.Count(e => e.AEStatus == SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus.OptOut); }
        }

        /// <summary>
        /// Gets the left count.
        /// </summary>
        /// <value>
        /// The left count.
        /// </value>
        public int LeftCount
        {
            get { return FilteredItems.Count(e => e.AEStatus == SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus.Left); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public override bool IsValid
        {
            get
            {
                // Only the visible items must be valid. Items hidden by the filter do not block
                // the step.
                return FilteredItems.All(i => i.IsValid);
            }

        }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <returns>A string collection of search terms</returns>
        protected override string[] GetSearchTerms()
        {
            var hillValleyEmployeeProperties = new[] { GetTypePropertyName<string>(x => x.SummaryFormerSchemeName), GetTypePropertyName<string>(x => x.SummaryJoinDate), GetTypePropertyName<string>(x => x.SummaryLeaveDate), GetTypePropertyName<string>(x => x.SummaryAeStatusDescription) };
            var searchTerms = base.GetSearchTerms();

            // The base may return null. In that case only this step's summary columns are
            // searched. Union also drops duplicate property names.
            return searchTerms == null ? 
                hillValleyEmployeeProperties.ToArray() : 
                searchTerms.Union(hillValleyEmployeeProperties).ToArray();
        }

        /// <summary>
        /// Called when [item property changed].
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected override void ItemPropertyChanged(HillValleyEmployeeWrapper item, string propertyName)
        {
            base.ItemPropertyChanged(item, propertyName);

            switch (propertyName)
            {
                case "AEStatus":
                    // A status change can move an employee between the complete and incomplete
                    // lists, so the connected lists are refreshed.
                    RaisePropertyChanged(() => ConnectedListItems);
                    break;
                case "IsValid":
                    // Re-raised so that the step's IsValid, which aggregates every visible item,
                    // is re-evaluated by the binding.
                    RaisePropertyChanged(() => IsValid);
                    break;
            }
        }
    }
}
