using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Helpers;
using Common.UI.Workflow.Resources;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.Wrappers;
using AE.HillValley.ViewModels;
using AECommon.Helpers;
using AECommon.Wrappers;
using SDK.API.Interfaces.Enumerations;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace AE.HillValley.Wrappers
{
    /// <summary>
    ///     The Hill Valley Employee Wrapper object.
    /// </summary>
    public partial class HillValleyEmployeeWrapper : SelectableWrapperBase<HillValleyEmployeeDTO>
    {
        private NotEnrolledStatusEnum _notEnrolledStatus;
        private DateTime? _postponementEnd;
        private AutoEnrolmentStatus _aeStatus;
        private DateTime? _optOutRequestReceived;
        private DateTime? _optedOutSchemeJoinedDate;
        private PensionSchemeDTO _pensionSchemeToOptOutOf;
        private readonly IAppServiceAE _appServiceAe;
        private DateTime? _eligibleJobholderStatusAchieved;
        private ObjectCollectionMonitor<EmployeePensionWrapper> _employeeschemeWrappers;
        /// <summary>
        /// The key is the validation step and the value is the status choices offered on that step;
        /// the lists are built lazily by AeStatusList.
        /// </summary>
        private readonly Dictionary<OrganiseDataEnum, SelectableEnumInfoList<AutoEnrolmentStatus>> _statusLists =
            new Dictionary<OrganiseDataEnum, SelectableEnumInfoList<AutoEnrolmentStatus>>();
        private DateTime? _lastPrpApplicableDate;
        private DateTime? _minPostponementDate;
        /// <summary>
        /// Static, so one cached staging date is shared by every employee wrapper. It is filled on
        /// the first read of StagingDate and cleared in OnClosed, so the next screen reads it again
        /// from settings.
        /// </summary>
        private static DateTime? _stagingDate;
        private SelectableEnumInfoList<NotEnrolledStatusEnum> _notEnrolledStatusList;

        public HillValleyEmployeeWrapper(
            HillValleyEmployeeDTO employeeDTO,
            ICollection<PensionSchemeDTO> availableSchemes,
            IAppServiceAE appServiceAe)
            : base(employeeDTO)
        {
            _appServiceAe = appServiceAe;
            SchemesToOptOutOf = availableSchemes;
        }

        #region Properties

        #region Employee pension wrapper methods

        /// <summary>
        /// The surname
        /// </summary>
        public string Surname { get; set; }

        /// <summary>
        /// The forename
        /// </summary>
        public string Forename { get; set; }

        /// <summary>
        /// The ni number
        /// </summary>
        public string NINumber { get; set; }

        /// <summary>
        /// The pay period of the employee
        /// </summary>
        public EmployeePaymentPeriod PayPeriod { get; set; }

        #endregion

        #region Employee Status (organise data)

        /// <summary>
        /// The employee status
        /// </summary>
        [MethodValidation]
        public AutoEnrolmentStatus AEStatus
        {
            get { return _aeStatus; }
            set
            {
                // Selecting the matching entry keeps the status list in step with a value set from
                // code. Set returns false when the value is unchanged, so nothing is raised in
                // that case.
                if (Set(() => AEStatus, ref _aeStatus, value))
                {
                    var aeStatus = AeStatusList.FirstOrDefault(s => s.Value.Value == value);
                    if (aeStatus != null)
                    {
                        aeStatus.IsSelected = true;
                    }

                    RaisePropertyChanged(() => IsValid);
                    RaisePropertyChanged(() => IsJobholderPostponement);

                    // The postponement limits depend on AEStatus only on the postponement screen,
                    // so they are re-raised only there.
                    if (CurrentValidationStep == OrganiseDataEnum.PostponedUntilWhen)
                    {
                        RaisePropertyChanged(() => MinimumPostponementDate);
                        RaisePropertyChanged(() => MaximumPostponementDate);
                    }
                }
            }
        }

        /// <summary>
        /// The pension reference
        /// </summary>
        public int Reference { get; set; }        

        #endregion

        #region How Did They Leave

        /// <summary>
        /// Gets or sets the date the opt in request was received.
        /// </summary>
        /// <value>
        /// The date the opt in request was received.
        /// </value>
        public DateTime? OptInRequestReceived { get; set; }

        /// <summary>
        /// Gets the minimum opt out date. This is either the date they joined the scheme previously (where a pension has been selected)
        /// or the staging date.
        /// </summary>
        /// <value>
        /// The minimum opt out date.
        /// </value>
        public DateTime? MinOptOutDate
        {
            get
            {
                // With nullable dates, a comparison against a null StagingDate is false, so a null
                // staging date falls through and null is returned. The joined date wins only when
                // it is strictly later than staging.
                if (OptedOutSchemeJoinedDate != null && OptedOutSchemeJoinedDate > StagingDate)
                {
                    return OptedOutSchemeJoinedDate;
                }

                return StagingDate;
            }
        }

        /// <summary>
        /// Gets the maximum opt out date.
        /// </summary>
        /// <value>
        /// The maximum opt out date.
        /// </value>
        public DateTime MaxOptOutDate => DateTime.Now;

        /// <summary>
        /// Gets or sets the pension scheme the employee is opting out of.
        /// </summary>
        /// <value>
        /// The pension scheme.
        /// </value>
        [MethodValidation]
        public PensionSchemeDTO PensionSchemeToOptOutOf
        {
            get { return _pensionSchemeToOptOutOf; }
            set
            {
                if (Set(() => PensionSchemeToOptOutOf, ref _pensionSchemeToOptOutOf, value))
                {
                    RaisePropertyChanged(() => MinOptOutSchemeJoinDate);
                }                   
            }
        }

        /// <summary>
        /// Gets or sets the schemes to opt out of.
        /// </summary>
        /// <value>
        /// The schemes to opt out of.
        /// </value>
        public ICollection<PensionSchemeDTO> SchemesToOptOutOf { get; set; }

        public DateTime? MinOptOutSchemeJoinDate
        {
            get
            {

                // Applies only when the chosen scheme is one the employee already holds.
                if (PensionSchemeToOptOutOf != null && EmployeeQualifyingSchemes.Any(s => s.Reference == PensionSchemeToOptOutOf.Reference))
                {
                    // Ordering by the boolean puts the entry whose Reference matches first (true
                    // sorts after false, and this is descending). Its LeftScheme becomes the
                    // earliest allowed joined date, so a new join cannot overlap the earlier
                    // membership.
                    var result = EmployeeQualifyingSchemes.OrderByDescending(s => s.Reference == PensionSchemeToOptOutOf.Reference)
                        .FirstOrDefault();

                    if (result != null)
                    {
                        return result.LeftScheme;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Yesterday; a joined date of today or later is rejected.
        /// </summary>
        public DateTime MaxOptOutSchemeJoinDate => DateTime.Now.AddDays(-1);

        /// <summary>
        /// Gets or sets the date on which the employee joined the pension scheme they are opting out of.
        /// </summary>
        /// <value>
        /// The opted out scheme joined date.
        /// </value>
        [MethodValidation]
        public DateTime? OptedOutSchemeJoinedDate
        {
            get { return _optedOutSchemeJoinedDate; }
            set
            {
                // Min date and request date are re-raised even when the value is unchanged, so
                // their validation messages refresh against the new joined date.
                Set(() => OptedOutSchemeJoinedDate, ref _optedOutSchemeJoinedDate, value);
                RaisePropertyChanged(() => MinOptOutDate);
                RaisePropertyChanged(() => OptOutRequestReceived);

            }
        }

        public EmployeePensionDTO SelectedSchemeForLeave
        {
            get
            {
                // The first held scheme whose leave date is on or after staging. A null LeftScheme
                // or a null StagingDate makes the comparison false, so that entry is skipped. When
                // this is non-null, the opt-out fields are not required and the summary uses this
                // scheme's data.
                return EmployeeQualifyingSchemes.FirstOrDefault(p => (p.LeftScheme >= StagingDate));
            }
        }

        public string SummaryFormerSchemeName
        {
            get
            {
                if (SelectedSchemeForLeave != null)
                {
                    return SelectedSchemeForLeave.SchemeDescription;
                }

                return PensionSchemeToOptOutOf == null ? string.Empty: PensionSchemeToOptOutOf.PensionDescription;
            }
        }

        public string SummaryJoinDate
        {
            get
            {
                if (SelectedSchemeForLeave != null)
                {
                    // JoinedScheme is read through .Value, so this throws if a scheme with a leave
                    // date has no joined date.
                    return SelectedSchemeForLeave.JoinedScheme.Value.ToShortDateString();
                }

                return OptedOutSchemeJoinedDate == null ? string.Empty : OptedOutSchemeJoinedDate.Value.ToShortDateString();
            }
        }

        public string SummaryLeaveDate
        {
            get
            {
                if (SelectedSchemeForLeave != null)
                {
                    return SelectedSchemeForLeave.LeftScheme.Value.ToShortDateString();
                }

                return OptOutRequestReceived == null ? string.Empty : OptOutRequestReceived.Value.ToShortDateString();
            }
        }

        public string SummaryAeStatusDescription => CommonResourceHelper.GetNewEnumName<AutoEnrolmentStatus>(AEStatus);

        /// <summary>
        /// The date the opt out request was received.
        /// </summary>
        [MethodValidation]
        public DateTime? OptOutRequestReceived
        {
            get { return _optOutRequestReceived; }
            set
            {
                Set(() => OptOutRequestReceived, ref _optOutRequestReceived, value);
            }           
        }

        protected override void Save(HillValleyEmployeeDTO dto)
        {
            // When the employee left a held scheme after staging and no request date was typed,
            // that scheme's leave date is stored as the request date before the base class saves.
            if(SelectedSchemeForLeave != null)
            {
                if (!OptOutRequestReceived.HasValue)
                {
                    OptOutRequestReceived = SelectedSchemeForLeave.LeftScheme;
                }                
            }

            base.Save(dto);
        }
        #endregion

        #region Postponed Until

        /// <summary>
        /// The date to postpone assessment to
        /// </summary>
        [MethodValidation]
        public DateTime? PostponementEnd
        {
            get { return _postponementEnd; }
            set
            {
                Set(() => PostponementEnd, ref _postponementEnd, value);
            }
        }

        /// <summary>
        /// The minimum postponement date for the employee. This is the day after the end of the pay reference period
        /// containing the eligible jobholder date (for an EJ status) or the staging date.
        /// </summary>
        public DateTime? MinimumPostponementDate
        {
            get
            {
                var minDate = AEStatus == AutoEnrolmentStatus.EligibleJobholder ?
                    EligibleJobholderStatusAchieved : StagingDate;

                // The pay reference period lookup calls the app service, so its result is cached
                // against the date it was computed for. It is recalculated only when the status or
                // the eligible jobholder date changes that date. If minDate is null on the first
                // read, it equals the unset cache key, so no lookup is made and the cached null is
                // returned.
                if (minDate != _lastPrpApplicableDate)
                {
                    _lastPrpApplicableDate = minDate;

                    // The pay reference period end date comes from the employee's PayPeriod, so
                    // PayPeriod should be set before this is first read.
                    _minPostponementDate = _appServiceAe.EmployeeOperations.GetPRPEndDateForDate(this.PayPeriod, minDate).Data;

                     // Postponement may start only on the day after the pay reference period ends.
                     // For example, a period ending 30/04 gives a minimum of 01/05. A null end
                     // date stays null.
                     _minPostponementDate = _minPostponementDate == null
                        ? ((DateTime?)null)
                        : _minPostponementDate.Value.AddDays(1);
                }

                return _minPostponementDate;
            }
        }

        /// <summary>
        /// The maximum postponment date for the employee.
        /// In the case of entering an EJ status, this is derived from the EJ date achieved which cannot be today or in the future.
        /// Otherwise, the maxium limit is the staginge date + 3m, which cannot be today or in the future.
        /// </summary>
        public DateTime? MaximumPostponementDate
        {
            get
            {
                if (AEStatus == AutoEnrolmentStatus.EligibleJobholder)
                {
                    // For an eligible jobholder, the three months run from the date that status
                    // was achieved, not from staging.
                    return EligibleJobholderStatusAchieved == null ? ((DateTime?)null) : ((DateTime?) EligibleJobholderStatusAchieved.Value.AddMonths(3));
                }

                // AddMonths clamps to the month's last day. For example, a staging date of 31/03
                // gives a maximum of 30/06.
                return StagingDate == null ? ((DateTime?)null) : ((DateTime?) StagingDate.Value.AddMonths(3));                
            }
        }

        /// <summary>
        /// The date employee became eligible for PA.
        /// Used when the Employee Status = EJ
        /// </summary>
        [MethodValidation]
        public DateTime? EligibleJobholderStatusAchieved
        {
            get
            {
                return _eligibleJobholderStatusAchieved;
            }

            set
            {
                Set(() => EligibleJobholderStatusAchieved, ref _eligibleJobholderStatusAchieved, value);
                // PostponementEnd is re-raised so its range check reruns against the new limits.
                RaisePropertyChanged(() => PostponementEnd);
                RaisePropertyChanged(() => MinimumPostponementDate);
                RaisePropertyChanged(() => MaximumPostponementDate);
            }
        }

        /// <summary>
        /// The max EJ status date
        /// </summary>
        public DateTime MaxEligibleJobholderStatusDate => DateTime.Now.AddDays(-1);

        #endregion

        /// <summary>
        /// The employees qualifying schemes to display in how did the employee join and how did they leave screens
        /// </summary>
        public ICollection<EmployeePensionDTO> EmployeeQualifyingSchemes { get; set; }

        /// <summary>
        /// Wrapper list of employee qualifying schemes
        /// </summary>
        [MethodValidation]
        public ObjectCollectionMonitor<EmployeePensionWrapper> EmployeeQualifyingSchemeWrappers
        {
            get { return _employeeschemeWrappers; }
            set
            {
                // Unsubscribing from the old collection before replacing it stops a discarded
                // collection from still driving this wrapper's state, and stops the handler being
                // attached twice.
                if (_employeeschemeWrappers != null) { _employeeschemeWrappers.PropertyChangedEvent -= childItem_PropertyChanged; }
                Set(() => EmployeeQualifyingSchemeWrappers, ref _employeeschemeWrappers, value);
                if (_employeeschemeWrappers != null) { _employeeschemeWrappers.PropertyChangedEvent += childItem_PropertyChanged; }
            }
        }

        /// <summary>
        /// Employee pension scheme number
        /// </summary>
        public int EmployeePensionCount => EmployeeQualifyingSchemeWrappers.Count();


        /// <summary>
        /// The full name
        /// </summary>
        public string FullName => $"{Forename} {Surname}";


        /// <summary>
        /// Get the staging date from the database
        /// </summary>
        public DateTime? StagingDate => _stagingDate ?? (_stagingDate = _appServiceAe.SettingsOperations.GetPostStagingDateDetails().Data.TPRStagingDate);

        public override void OnClosed()
        {
            // Clears the shared static cache so the next wrapper reads the staging date again.
            _stagingDate = null;
            base.OnClosed();
        }

        /// <summary>
        /// Whether the viewmodel is in the context of jobholder postponement.
        /// </summary>
        public bool IsJobholderPostponement => AEStatus == AutoEnrolmentStatus.EligibleJobholder;

        #endregion

        #region Not Enrolled Status (Employees Not In A Pension)

        /// <summary>
        /// Gets or sets the not enrolled status.
        /// </summary>
        /// <value>
        /// The not enrolled status.
        /// </value>
        [MethodValidation]
        public NotEnrolledStatusEnum NotEnrolledStatus
        {
            get { return _notEnrolledStatus; }
            set
            {
                if (Set(() => NotEnrolledStatus, ref _notEnrolledStatus, value))
                {
                    var status =
                        NotEnrolledStatusList.FirstOrDefault(
                            s => s.Value.Value == value);
                    if (status != null)
                    {
                        status.IsSelected = true;
                    }

                    RaisePropertyChanged(() => IsValid);
                }
            }
        }

        /// <summary>
        /// Gets the not enrolled status description.
        /// </summary>
        /// <value>
        /// The not enrolled status description.
        /// </value>
        public string NotEnrolledStatusDescription => EnumHelpers.Description(NotEnrolledStatus);
        #endregion

        /// <summary>
        /// Gets the not enrolled status list.
        /// </summary>
        /// <value>
        /// The not enrolled status list.
        /// </value>
        public SelectableEnumInfoList<NotEnrolledStatusEnum> NotEnrolledStatusList 
            => _notEnrolledStatusList ?? (_notEnrolledStatusList = new SelectableEnumInfoList<NotEnrolledStatusEnum>(s =>
            {
                // Picking an entry in the list writes it back to NotEnrolledStatus.
                NotEnrolledStatus = s;
            }, null, new [] {NotEnrolledStatusEnum.None}));

        /// <summary>
        /// Gets the AE status list.
        /// </summary>
        /// <value>
        /// The AE status list.
        /// </value>
        public SelectableEnumInfoList<AutoEnrolmentStatus> AeStatusList
        {
            get
            {
                SelectableEnumInfoList<AutoEnrolmentStatus> aeStatusList;

                // One status list is kept per validation step. CurrentValidationStep is static, so
                // a list built for one step is reused whenever any wrapper is on that step again.
                // Each list writes its selection back to AEStatus.
                if (_statusLists.ContainsKey(CurrentValidationStep))
                {
                    aeStatusList = _statusLists[CurrentValidationStep];
                }
                else
                {
                    aeStatusList = new SelectableEnumInfoList<AutoEnrolmentStatus>(s =>
                {
                    AEStatus = s;
                }, GetStatusToInclude(CurrentValidationStep));

                    _statusLists.Add(CurrentValidationStep, aeStatusList);
                }

                return aeStatusList;
            }
        }

        /// <summary>
        /// The auto-enrolment statuses an employee may be given on a step: left or opted out when
        /// saying how they left, postponed (by the company) or eligible jobholder when saying until
        /// when. The other steps record their own statuses, so offer none.
        /// </summary>
        public static IEnumerable<AutoEnrolmentStatus> GetStatusToInclude(OrganiseDataEnum step)
        {
            switch (step)
            {
                case OrganiseDataEnum.HowDidTheyLeave:
                    return new[] { AutoEnrolmentStatus.Left, AutoEnrolmentStatus.OptOut };
                case OrganiseDataEnum.PostponedUntilWhen:
                    return new[] { AutoEnrolmentStatus.Postponed, AutoEnrolmentStatus.EligibleJobholder };
                default:
                    return new AutoEnrolmentStatus[0];
            }
        }

        #region Validation logic

        /// <summary>
        /// Validates the status of the selected AE Status choice.
        /// </summary>
        /// <returns>
        /// True if the selected AE Status choice is valid. Otherwise, false.
        /// </returns>
        public bool ValidateStatus()
        {
            // When validation is disabled, or the step has no rule, the status counts as valid.
            var isValid = true;

            if (IsValidationEnabled)
            {
            switch (CurrentValidationStep)
            {
                case OrganiseDataEnum.EmployeesNotInAPension:
                    isValid = EmployeesNotInAPensionStatusIsValid();
                    break;
                case OrganiseDataEnum.HowDidTheyJoin:
                    isValid = HowDidTheyJoinStatusIsValid();
                    break;
                case OrganiseDataEnum.HowDidTheyLeave:
                    isValid = HowDidTheyLeaveStatusIsValid();
                    break;
                case OrganiseDataEnum.PostponedUntilWhen:
                    isValid = PostponedUntilStatusIsValid();
                    break;
                // The summary step has no status rule.
                case OrganiseDataEnum.Summary:
                default:
                    // skip validation for summary page
                    break;
                }
                }

            return isValid;
        }

        private bool HowDidTheyLeaveStatusIsValid()
        {
            return AEStatus == AutoEnrolmentStatus.Left ||
                AEStatus == AutoEnrolmentStatus.OptOut;

        }

        private bool HowDidTheyJoinStatusIsValid()
        {
            // All() is true for an empty collection, so an employee with no qualifying schemes
            // passes.
            return EmployeeQualifyingSchemeWrappers.All(p => p.IsValid);
        }

        private bool EmployeesNotInAPensionStatusIsValid()
        {
            return NotEnrolledStatus != NotEnrolledStatusEnum.None;
        }

        private bool PostponedUntilStatusIsValid()
        {
            return AEStatus == AutoEnrolmentStatus.Postponed ||
                AEStatus == AutoEnrolmentStatus.EligibleJobholder;
        }

        /// <summary>
        /// Gets or sets the current validation step.
        /// </summary>
        /// <value>
        /// The current validation step.
        /// </value>
        public static OrganiseDataEnum CurrentValidationStep { get; set; }

        /// <summary>
        /// Is the property valid.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        /// The validation message
        /// </returns>
        public override string IsPropertyValid(string propertyName)
        {
            // On the join step, AEStatus is checked per scheme wrapper, so it skips the
            // whole-status check there. On every other step, the status properties share one
            // "choose a status" message.
            if (propertyName == nameof(NotEnrolledStatus) ||
                (propertyName == nameof(AEStatus) && CurrentValidationStep != OrganiseDataEnum.HowDidTheyJoin))
            {
                if (!ValidateStatus())
                {
                    return "Please choose a status";
                }

                return string.Empty;
            }

            switch (CurrentValidationStep)
            {
                case OrganiseDataEnum.HowDidTheyJoin:
                    return DoHowDidTheyJoinValidation(propertyName);

                case OrganiseDataEnum.HowDidTheyLeave:
                    return DoHowDidTheyLeaveValidation(propertyName);

                case OrganiseDataEnum.PostponedUntilWhen:
                    return DoPostponedUntilValidation(propertyName);

                default:
                    return string.Empty;
            }
        }

        private string DoHowDidTheyLeaveValidation(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(OptOutRequestReceived):
                    // A leave date already known from a held scheme makes the typed request date
                    // optional. Every check below applies only when there is no such scheme.
                    if (OptOutRequestReceived == null && SelectedSchemeForLeave == null)
                    {
                        return "Please enter a valid request received date";
                    }

                    if (SelectedSchemeForLeave == null)
                    {
                        // When the earliest allowed date is after today, the joined date itself is
                        // out of range, so the message points at the joined date rather than the
                        // request date.
                        if (MinOptOutDate > MaxOptOutDate)
                        {
                            return "You have entered an invalid date on which the employee joined the scheme. Please rectify this";
                        }
                    }
  
                    if (SelectedSchemeForLeave == null)
                    {
                        if (OptOutRequestReceived < StagingDate)
                        {
                            return
                                $"Please enter a date after your duty start date of {StagingDate:d}";
                        }
                    }


                    if (SelectedSchemeForLeave == null)
                    {
                        // A null side of a nullable comparison yields false, so a null request
                        // date or a null MinOptOutDate never triggers this range message.
                        if (OptOutRequestReceived < MinOptOutDate ||
                            OptOutRequestReceived > MaxOptOutDate)
                        {
                            return
                                $"Please enter a date between {MinOptOutDate:d} and {MaxOptOutDate:d}";
                        }
                    }

                    if (SelectedSchemeForLeave == null)
                    {
                        // Covers an upper bound with no lower bound, where the range message above
                        // cannot be formed.
                        if (MinOptOutDate == null && OptOutRequestReceived > MaxOptOutDate)
                        {
                            return $"Please enter a date no later than {MaxOptOutDate:d}";
                        }
                    }

                    break;

                case nameof(PensionSchemeToOptOutOf):
                    if (PensionSchemeToOptOutOf == null && SelectedSchemeForLeave == null)
                    {
                        return "Please select a pension scheme";
                    }
                    break;

                case nameof(OptedOutSchemeJoinedDate):
                    if (OptedOutSchemeJoinedDate == null && SelectedSchemeForLeave == null)
                    {
                        return "Please choose a date";
                    }

                    if (SelectedSchemeForLeave == null)
                    {
                        if (OptedOutSchemeJoinedDate > MaxOptOutSchemeJoinDate)
                        {
                            return
                                $"Please choose a date on or before {MaxOptOutSchemeJoinDate:d}";
                        }
                    }


                    if (SelectedSchemeForLeave == null)
                    {
                        // This is false when there is no earlier membership of the chosen scheme,
                        // because MinOptOutSchemeJoinDate is then null.
                        if (MinOptOutSchemeJoinDate > OptedOutSchemeJoinedDate)
                        {
                            return
                                $"This scheme was previously assigned to {FullName}. The date they left the scheme previously overlaps this date, please enter a date on or after {MinOptOutSchemeJoinDate:d}";
                        }
                    }
                    break;
            }

            return string.Empty;
        }

        private string DoHowDidTheyJoinValidation(string propertyName)
        {
            return string.Empty;
        }

        private string DoPostponedUntilValidation(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(PostponementEnd):
                    if (PostponementEnd == null)
                    {
                        // A specific message is given when both limits are missing because the
                        // eligible jobholder date has not been entered yet.
                        if (MinimumPostponementDate == null 
                            && MaximumPostponementDate == null
                            && AEStatus == AutoEnrolmentStatus.EligibleJobholder)
                        {
                            return "please enter an eligible jobholder status achieved date to calculate your minimum and maximum postponement end date";
                        }
                    }

                    // A null limit makes its comparison false, so only the limits that are known
                    // are enforced. A null end date always fails here.
                    if (PostponementEnd == null || PostponementEnd < MinimumPostponementDate || PostponementEnd > MaximumPostponementDate)
                    {
                        return $"The postpone to date for this employee must be between {MinimumPostponementDate:d} and {MaximumPostponementDate:d}";
                    }
                    break;

                case nameof(EligibleJobholderStatusAchieved):
                    if (EligibleJobholderStatusAchieved == null && AEStatus == AutoEnrolmentStatus.EligibleJobholder)
                    {
                        return "please enter a date";
                    }

                    // The allowed range runs from staging to yesterday. A null StagingDate makes
                    // the lower check false.
                    if (AEStatus == AutoEnrolmentStatus.EligibleJobholder &&
                        (StagingDate > EligibleJobholderStatusAchieved ||
                        EligibleJobholderStatusAchieved > DateTime.Now.AddDays(-1)))
                    {
                        return $"The eligible jobholder status achieved date must be between {StagingDate:d} and {DateTime.Now.AddDays(-1):d}";
                    }
                    break;
            }

            return string.Empty;
        }

        #endregion

        #region Event Handlers

        private void childItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                    case nameof(EmployeePensionWrapper.HowJoinedStatus):
                        // The handler acts only when the event is raised by the collection monitor
                        // itself, with the sender being the collection.
                        var coll = sender as ICollection<EmployeePensionWrapper>;
                        if (coll != null)
                        {
                            var selectedSchemes = EmployeeQualifyingSchemeWrappers.Where(p => p.HowJoinedStatus == HowJoinedSchemeStatusEnum.Joined).ToList();
                            // Only one scheme may be marked as joined before. If two or more are
                            // marked, each marked one is flagged invalid. Otherwise every wrapper
                            // is reset to valid.
                            if (selectedSchemes.Count() > 1)
                            {
                                selectedSchemes.ForEach(p => p.HowJoinedStatusSelectionIsValid = false);
                            }
                            else
                            {
                                foreach (var p in coll)
                                {
                                    p.HowJoinedStatusSelectionIsValid = true;
                                }
                            }                     
                        }

                        RaisePropertyChanged(e.PropertyName);
                        break;
                    case nameof(EmployeePensionWrapper.IsSelected):

                        if (sender is ICollection<EmployeePensionWrapper>)
                        {
                            // Set raises nothing when the value is unchanged, so the event is
                            // raised by hand in that case so listeners still hear about the child
                            // selection change.
                            var isSelected = IsSelected;
                            IsSelected = EmployeeQualifyingSchemeWrappers.Any(p => p.IsSelected);
                            if (isSelected == IsSelected)
                                RaisePropertyChanged(nameof(EmployeePensionWrapper.IsSelected));
                        }

                        break;
                    case nameof(EmployeePensionWrapper.IsValid):
                        // Forwards a child's validity change so this wrapper's IsValid is re-read.
                        RaisePropertyChanged(nameof(WrapperBase<EmployeePensionDTO>.IsValid));
                        break;
            }
        }

        #endregion

        #region IChangeTracking

        /// <summary>
        /// Any changed scheme wrapper, or any chosen not-enrolled status, counts as a change even
        /// when the base state is unchanged. This throws if the scheme wrappers are null.
        /// </summary>
        public override bool HasChanged =>
            ((EmployeeQualifyingSchemeWrappers.Any(w => w.HasChanged)) || (NotEnrolledStatus != NotEnrolledStatusEnum.None)) || base.HasChanged;
        #endregion
    }
}
