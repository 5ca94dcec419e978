namespace AE.HillValley.ViewModels.OrganiseData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AE.HillValley.UserControls;
    using AE.HillValley.Wrappers;
    using AECommon.Wrappers;
    using Autoenrolment.AppServices.Interfaces;
    using Druid.MVVM.WPF.Services;
    using SDK.API.Interfaces.Enumerations;
    using UK.Payroll.Common.Theme;
    using AE.HillValley.Filters;

    /// <summary>
    /// Step of the journey to update an employees postponement status.
    /// </summary>
    /// <seealso cref="Druid.MVVM.WPF.ViewModel.MultipleModelViewModel{AE.HillValley.Wrappers.HillValleyEmployeeWrapper}" />
    public class PostponedUntilWhenViewModel : OrganiseDataStepViewModelBase<PostponedUntilWhenCollection>
    {
        /// <summary>
        /// The current batch selection
        /// </summary>
        private AutoEnrolmentStatus _currentBatchSelection;

        /// <summary>
        /// Initializes a new instance of the <see cref="PostponedUntilWhenViewModel"/> class.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="ds">The ds.</param>
        public PostponedUntilWhenViewModel(INavigationService ns, IDialogService ds)
            : base(ns, ds, false)
        {
            HelpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.PostponedUntilWhen");
        }

        /// <summary>
        /// Gets the string resource identifier.
        /// </summary>
        /// <value>
        /// The string resource identifier.
        /// </value>
        protected override string StringResourceId
        {
            get
            {
                return OrganiseDataEnum.PostponedUntilWhen.ToString();
            }
        }

        /// <summary>
        /// Filters the specified filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="tag">The tag.</param>
        /// <returns>A collective result.</returns>
        protected override Func<IEnumerable<HillValleyEmployeeWrapper>, IEnumerable<HillValleyEmployeeWrapper>> Filter(AEStatusFilterEnum filter, object tag = null)
        {
            switch (filter)
            {
                case AEStatusFilterEnum.All:
                    // Only deferred employees with no qualifying scheme (null or empty) belong to
                    // this step.
                    return l => l.Where(e => (e.EmployeeQualifyingSchemes == null || e.EmployeeQualifyingSchemes.Count == 0) && e.NotEnrolledStatus == NotEnrolledStatusEnum.Postponed);
                case AEStatusFilterEnum.Incomplete:
                    return l => l.Where(e =>
                    {
                        // Incomplete means no postponement end is set or the status is not yet
                        // CompanyPostponed or JobholderPostponed, so each deferred employee of
                        // this step is in exactly one of Incomplete and Complete.
                        if (e.EmployeeQualifyingSchemes == null || e.EmployeeQualifyingSchemes.Count == 0)
                            if (e.NotEnrolledStatus == NotEnrolledStatusEnum.Postponed)
                                return !e.PostponementEnd.HasValue || (e.AEStatus != AutoEnrolmentStatus.CompanyPostponed && e.AEStatus != AutoEnrolmentStatus.EligibleJobholderPostponed);
                        return false;
                    });
                case AEStatusFilterEnum.Complete:
                    return l => l.Where(e =>
                    {
                        // Complete needs both an end date and one of the two postponed statuses.
                        if (e.EmployeeQualifyingSchemes == null || e.EmployeeQualifyingSchemes.Count == 0)
                            if (e.NotEnrolledStatus == NotEnrolledStatusEnum.Postponed)
                                if (e.PostponementEnd.HasValue)
                                    return e.AEStatus == AutoEnrolmentStatus.CompanyPostponed || e.AEStatus == AutoEnrolmentStatus.EligibleJobholderPostponed;
                        return false;
                    });
                default:
                    return l => l;
            }
        }

        /// <summary>
        /// Gets the company postponed count.
        /// </summary>
        /// <value>
        /// The company postponed count.
        /// </value>
        public int CompanyPostponedCount
        {
            // Like JobholderPostponedCount, this counts only the currently filtered items.
            get { return FilteredItems.Count(e => e.AEStatus == AutoEnrolmentStatus.CompanyPostponed); }
        }

        /// <summary>
        /// Gets the jobholder postponed count.
        /// </summary>
        /// <value>
        /// The jobholder postponed count.
        /// </value>
        public int JobholderPostponedCount
        {
            get { return FilteredItems.Count(e => e.AEStatus == AutoEnrolmentStatus.EligibleJobholderPostponed); }
        }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <returns>A string collection of search terms.</returns>
        protected override string[] GetSearchTerms()
        {
            var hillValleyEmployeeProperties = new[] { GetTypePropertyName<string>(x => x.SummaryAeStatusDescription) };
            var searchTerms = base.GetSearchTerms();

            return searchTerms == null ?
                hillValleyEmployeeProperties.ToArray() :
                searchTerms.Union(hillValleyEmployeeProperties).ToArray();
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
                // Validity covers only the filtered items. Hidden entries are not checked.
                return FilteredItems.All(i => i.IsValid);
            }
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
                    RaisePropertyChanged(() => IsValid);
                    break;
            }
        }

        /// <summary>
        /// Gets or sets the batch postponement end.
        /// </summary>
        /// <value>
        /// The batch postponement end.
        /// </value>
        public DateTime? BatchPostponementEnd
        {
            set
            {
                DateTime postponementEndDate;

                // A null value is ignored and leaves the selected items unchanged. The value is
                // converted to text and then parsed back to a DateTime.
                if (value != null && DateTime.TryParse(value.ToString(), out postponementEndDate))
                {
                    // Every selected item gets the same date with validation suspended, so
                    // validation does not run once per item during the loop. ToList copies the
                    // selection before the items are changed.
                    ProcessWithoutValidation(() =>
                    {
                        SelectedItems.ToList().ForEach(i => i.PostponementEnd = postponementEndDate);
                    });
                }
            }
        }

        /// <summary>
        /// Gets or sets the batch selection, this will change how the dates are displayed.
        /// </summary>
        /// <value>
        /// The current batch selection.
        /// </value>
        public override AutoEnrolmentStatus CurrentBatchSelection
        {
            get => _currentBatchSelection;
            set
            {
                // The dependent date limits are raised only when the selection actually changes,
                // because Set returns false for an equal value.
                if (Set(() => CurrentBatchSelection, ref _currentBatchSelection, value))
                {
                    RaisePropertyChanged(() => BatchPostponementStartDate);
                    RaisePropertyChanged(() => BatchPostponementEndDate);
                }
            }
        }

        /// <summary>
        /// Gets the batch postponement start date.
        /// </summary>
        /// <value>
        /// The batch postponement start date.
        /// </value>
        public DateTime? BatchPostponementStartDate
        {
            get
            {
                // Limits apply only to a multi-item CompanyPostponed batch, and they are taken
                // from the first selected item. For example, with three items selected the first
                // item's minimum is used for all three; with one item selected the result is null.
                if (SelectedItems.Count() > 1 && CurrentBatchSelection == AutoEnrolmentStatus.CompanyPostponed)
                    return SelectedItems.FirstOrDefault().MinimumPostponementDate;
                return null;
            }
        }

        /// <summary>
        /// Gets the batch postponement end date.
        /// </summary>
        /// <value>
        /// The batch postponement end date.
        /// </value>
        public DateTime? BatchPostponementEndDate
        {
            get
            {
                // Uses the same rule as the start date: the first selected item's maximum, or null
                // when one item or fewer is selected or the batch selection is not
                // CompanyPostponed.
                if (SelectedItems.Count() > 1 && CurrentBatchSelection == AutoEnrolmentStatus.CompanyPostponed)
                    return SelectedItems.FirstOrDefault().MaximumPostponementDate;
                return null;
            }
        }
    }
}
