/*
 * Wraps an employee DTO as a bindable view model for tiered pension data, and recalculates derived
 * salaries and tiers through the GARRADEX service whenever an input changes. Each property
 * notification passes through the overridden RaisePropertyChanged, which checks the name against
 * RecalcProperties and calls Recalculate. Recalculate runs RecalculateNow either at once or
 * through the shared DelayedActionRunner. RecalculateNow saves the wrapper into the DTO, calls the
 * service, copies the results back, rebuilds the tier bands, picks a tier, validates and refreshes
 * the status messages. Calculations are switched off while RecalculateNow and ResetValues assign
 * properties, so those assignments do not start further recalculations. Changing JobFamily or
 * SelectedTier on a record that already has a value sends a confirmation message carrying a
 * continuation, and Load keeps a snapshot DTO that HasChanged compares against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Common.UI;
using Common.UI.CustomControls;
using Common.UI.Validation;
using Druid.Core.Extensions;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Messaging;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.AppServices.Interfaces.DTOs;
using GARRADEX.UI.Helpers;
using GARRADEX.UI.Validation;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme;

namespace GARRADEX.UI.Wrappers
{
    public class EmployeeWrapper : SelectableWrapperBase<EmployeeDTO>
    {
        /// <summary>
        /// The field is static, so one runner serves every instance; Recalculate passes it the
        /// RecalculateNow closure with a 400 ms delay.
        /// </summary>
        private static readonly DelayedActionRunner _dar = new DelayedActionRunner();

        private string _forename;
        private string _surname;
        private int _reference;
        private string _sdNumber;
        private JobFamily _jobFamily;
        private CapacityCode _capacityCode;
        private double _contractedHours;
        private double _wteHours;
        private double _hourlyRate;
        private double _officerSalary;
        private int _currentTier;
        private double _currentTierContribution;
        private double _GARRADEXAnnualisedSalary;
        private int _GARRADEXCalculatedTier;
        private double _GARRADEXCalculatedTierContribution;
        private double _payrollAnnualisedSalary;
        private int _payrollCalculatedTier;
        private double _payrollCalculatedTierContribution;
        private EmploymentStatusType _employmentType;
        private double _periodSxP;
        private double _periodHoursTotal;
        private double _periodTotalPensionablePay;
        private double _employeeContribution;
        private double _employerContribution;
        private double _apc;
        private double _adjustThisPeriod;
        private double _officerSalaryAdjustment;
        private double _afterAdjustment;
        private bool _alertTierChangeRecommended;
        private bool _alertSxPInCurrentPeriod;
        private bool _alertMaxPeriodPensionableHours;
        private ContributionBasedOn _contributionBasedOn;

        /// <summary>
        /// Holds the values as they were at load time, written by Save in Load and SaveOriginal;
        /// HasChanged compares against it, and ResetValues restores EmploymentType from it.
        /// </summary>
        private readonly EmployeeDTO _originalDTOCopy = new EmployeeDTO();

        private readonly IAppServiceGARRADEX _garradexService;
        /// <summary>
        /// Names compared with the property name that RaisePropertyChanged receives; a notification
        /// for any of them starts a recalculation once the wrapper is initialised and calculations
        /// are enabled. "JobFamily" recalculates at once, the others with a delay.
        /// </summary>
        private static readonly string[] RecalcProperties = { 
            "JobFamily","ContractedHours", "WTEHours", "HourlyRate", "OfficerSalary", "OfficerSalaryAdjustment", "GARRADEXAnnualisedSalary", "IsPartTime", "EmploymentType", "SelectedTier", "ContributionBasedOn"
        };
        /// <summary>
        /// Wrapped from the constructor's tier DTOs; stays null when the one-argument constructor
        /// is used, and RefreshEmployeeTiers returns early in that case.
        /// </summary>
        private readonly IEnumerable<PensionTierWrapper> _tiers;
        private bool _isFullTimeEnabled = true;
        private bool _isPartTimeEnabled = true;
        /// <summary>
        /// Set in Load to whether the loaded record already had a JobFamily other than Null; it
        /// decides whether clearing JobFamily goes through the confirmation prompt.
        /// </summary>
        private bool _isEstablished;

        /// <summary>
        /// Placeholder tier with TierNumber 0, created on first use by NoTierWrapper and returned
        /// when the current tier has no matching row.
        /// </summary>
        private PensionTierWrapper _noTierWrapper;
        /// <summary>
        /// Read by IsCalculationEnabled; cleared by DisableCalculations during RecalculateNow and
        /// ResetValues so that their property assignments do not trigger recalculation.
        /// </summary>
        private bool _calculationsEnabled = true;

        private PensionTierWrapper _selectedTier;
        private IEnumerable<RangeItem> _tierRange;

        /// <summary>
        /// Static, so the first constructor that receives a service builds the validator set, and
        /// every later instance reuses it whatever service it is given.
        /// </summary>
        private static DTOValidators<EmployeeWrapper> _dtoValidators;
        private ICollection<FieldParameters> _fieldParameters;
        private IEnumerable<string> _statusMessages;
        private bool _hasAlerts;
        private bool _showContractedValues;
        private bool _showTierInfo;

        public string Forename
        {
            get => _forename;
            set => Set(() => Forename, ref _forename, value);
        }

        public string Surname
        {
            get => _surname;
            set => Set(() => Surname, ref _surname, value);
        }

        public int Reference
        {
            get => _reference;
            set => Set(() => Reference, ref _reference, value);
        }

        [MethodValidation]
        public string SDNumber
        {
            get => _sdNumber;
            set => Set(() => SDNumber, ref _sdNumber, value);
        }

        [MethodValidation]
        public JobFamily JobFamily
        {
            get => _jobFamily;
            set
            {
                // An unchanged value returns here, so re-selecting the same family neither prompts
                // nor resets the other inputs.
                if (value == JobFamily)
                    return;

                // The prompt path is considered only outside loading, and for an established
                // record only when the new value is not Null. Example: an established record
                // changed to Null skips straight to SetJobFamilyInternal without confirmation.
                if ((!_isEstablished || value != JobFamily.Null) && !IsLoading)
                {
                    // Continuation run by whoever handles the message: Yes applies the change
                    // through SetJobFamilyInternal, and any other answer re-raises JobFamily so
                    // the bound control shows the old value again.
                    Action<MessageArgs> l = a =>
                    {
                        if (a.Result == MessageResultEnum.Yes)
                        {
                            SetJobFamilyInternal(value);
                        }
                        else
                        {
                            CancelValueChange(() => JobFamily);
                        }
                    };

                    // Only a change away from an existing family is confirmed; the first choice on
                    // a blank record is applied directly by the code below.
                    if (JobFamily != JobFamily.Null)
                    {
                        var message = new TieredPensionBroadcastMessage(TieredPensionBroadcastMessageEnum.ConfirmJobFamilyChange)
                        {
                            ContinueAction = l,
                        };

                        Messenger.Default.Send(message);

                        // Returns without storing the value, so the field keeps the old family
                        // until the continuation answers Yes.
                        return;
                    }
                }

                SetJobFamilyInternal(value);
            }
        }

        /// <summary>
        /// Stores the family and, outside loading, clears the dependent inputs. Raising JobFamily
        /// afterwards goes through the overridden RaisePropertyChanged, which starts an immediate,
        /// undelayed recalculation because the name is "JobFamily".
        /// </summary>
        private void SetJobFamilyInternal(JobFamily jobFamily)
        {
            _jobFamily = jobFamily;

            // During Load the DTO's stored inputs must survive, so the reset is skipped.
            if (!IsLoading)
            {
                ResetValues();
            }

            RaisePropertyChanged(() => JobFamily);
            RaisePropertyChanged(() => AnnualisedSalaryLabelText);
            RaisePropertyChanged(() => SelectedTierText);

            // The Practitioner family cannot be part-time, so the part-time option is disabled
            // here as well as in ResetValues.
            if (_jobFamily == JobFamily.Practitioner)
            {
                IsPartTimeEnabled = false;
            }
        }

        /// <summary>
        /// Queues the notification on the dispatcher at Normal priority instead of raising it
        /// inline, so it reaches the binding after the rejected setter call has returned and the
        /// getter still reports the unchanged value.
        /// </summary>
        private void CancelValueChange<T>(Expression<Func<T>> propertyExpression)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() => RaisePropertyChanged(propertyExpression)), DispatcherPriority.Normal);
        }

        public CapacityCode CapacityCode
        {
            get => _capacityCode;
            set => Set(() => CapacityCode, ref _capacityCode, value);
        }

        [MethodValidation]
        public double ContractedHours
        {
            get => _contractedHours;
            set
            {
                // Also raises HasChanged, which compares the current values against the load-time
                // snapshot.
                Set(() => ContractedHours, ref _contractedHours, value);
                RaisePropertyChanged(() => HasChanged);
            }
        }

        [MethodValidation]
        public double WTEHours
        {
            get => _wteHours;
            set => Set(() => WTEHours, ref _wteHours, value);
        }

        [MethodValidation]
        public double HourlyRate
        {
            get => _hourlyRate;
            set => Set(() => HourlyRate, ref _hourlyRate, value);
        }

        public double OfficerSalary
        {
            get => _officerSalary;
            set => Set(() => OfficerSalary, ref _officerSalary, value);
        }

        public int CurrentTier
        {
            get => _currentTier;
            set => Set(() => CurrentTier, ref _currentTier, value);
        }

        public double CurrentTierContribution
        {
            get => _currentTierContribution;
            set => Set(() => CurrentTierContribution, ref _currentTierContribution, value);
        }

        [MethodValidation]
        public double GARRADEXAnnualisedSalary
        {
            get => _GARRADEXAnnualisedSalary;
            set => Set(() => GARRADEXAnnualisedSalary, ref _GARRADEXAnnualisedSalary, value);
        }

        public int GARRADEXCalculatedTier
        {
            get => _GARRADEXCalculatedTier;
            set
            {
                // Set reports whether the value changed; only then are the tier titles and range
                // bands rebuilt, because they depend on the calculated tier.
                if (Set(() => GARRADEXCalculatedTier, ref _GARRADEXCalculatedTier, value))
                {
                    RefreshEmployeeTiers();
                }
            }
        }

        public double GARRADEXCalculatedTierContribution
        {
            get => _GARRADEXCalculatedTierContribution;
            set => Set(() => GARRADEXCalculatedTierContribution, ref _GARRADEXCalculatedTierContribution, value);
        }

        public double PayrollAnnualisedSalary
        {
            get => _payrollAnnualisedSalary;
            set => Set(() => PayrollAnnualisedSalary, ref _payrollAnnualisedSalary, value);
        }

        public int PayrollCalculatedTier
        {
            get => _payrollCalculatedTier;
            set
            {
                // Same rule as GARRADEXCalculatedTier: a changed payroll tier rebuilds the tier
                // markers and bands.
                if (Set(() => PayrollCalculatedTier, ref _payrollCalculatedTier, value))
                {
                    RefreshEmployeeTiers();
                }
            }
        }

        public double PayrollCalculatedTierContribution
        {
            get => _payrollCalculatedTierContribution;
            set => Set(() => PayrollCalculatedTierContribution, ref _payrollCalculatedTierContribution, value);
        }

        public EmploymentStatusType EmploymentType
        {
            get => _employmentType;
            set
            {
                // IsPartTime, IsFullTime and IsTimeTypeSelected are computed from EmploymentType,
                // so their notifications are raised here only when the type actually changed.
                if (Set(() => EmploymentType, ref _employmentType, value))
                {
                    RaisePropertyChanged(() => IsPartTime);
                    RaisePropertyChanged(() => IsFullTime);
                    RaisePropertyChanged(() => IsTimeTypeSelected);
                }
            }
        }

        public double PeriodSxP
        {
            get => _periodSxP;
            set => Set(() => PeriodSxP, ref _periodSxP, value);
        }

        public double PeriodHoursTotal
        {
            get => _periodHoursTotal;
            set => Set(() => PeriodHoursTotal, ref _periodHoursTotal, value);
        }

        public double PeriodTotalPensionablePay
        {
            get => _periodTotalPensionablePay;
            set => Set(() => PeriodTotalPensionablePay, ref _periodTotalPensionablePay, value);
        }

        public double EmployeeContribution
        {
            get => _employeeContribution;
            set => Set(() => EmployeeContribution, ref _employeeContribution, value);
        }

        public double EmployerContribution
        {
            get => _employerContribution;
            set => Set(() => EmployerContribution, ref _employerContribution, value);
        }

        public double APC
        {
            get => _apc;
            set => Set(() => APC, ref _apc, value);
        }

        [MethodValidation]
        public double AdjustThisPeriod
        {
            get => _adjustThisPeriod;
            set
            {
                Set(() => AdjustThisPeriod, ref _adjustThisPeriod, value);
                // TotalContribution is computed, so it is re-raised here; the setters of the other
                // three parts do not raise it.
                RaisePropertyChanged(() => TotalContribution);
            }
        }

        /// <summary>
        /// Sum of the four fields. Example: 100 employee + 150 employer + 20 APC + -10 adjustment =
        /// 260.
        /// </summary>
        public double TotalContribution => _employeeContribution + _employerContribution + _apc + _adjustThisPeriod;

        [MethodValidation]
        public double OfficerSalaryAdjustment
        {
            get => _officerSalaryAdjustment;
            set => Set(() => OfficerSalaryAdjustment, ref _officerSalaryAdjustment, value);
        }

        public double AfterAdjustment
        {
            get => _afterAdjustment;
            set => Set(() => AfterAdjustment, ref _afterAdjustment, value);
        }

        public bool AlertTierChangeRecommended
        {
            get => _alertTierChangeRecommended;
            set => Set(() => AlertTierChangeRecommended, ref _alertTierChangeRecommended, value);
        }

        public bool AlertSxPInCurrentPeriod
        {
            get => _alertSxPInCurrentPeriod;
            set => Set(() => AlertSxPInCurrentPeriod, ref _alertSxPInCurrentPeriod, value);
        }

        public bool AlertMaxPeriodPensionableHours
        {
            get => _alertMaxPeriodPensionableHours;
            set => Set(() => AlertMaxPeriodPensionableHours, ref _alertMaxPeriodPensionableHours, value);
        }

        [MethodValidation]
        public ContributionBasedOn ContributionBasedOn
        {
            get => _contributionBasedOn;
            set => Set(() => ContributionBasedOn, ref _contributionBasedOn, value);
        }

        public EmployeeWrapper(EmployeeDTO employeeDTO)
            : base(employeeDTO)
        {
        }

        /// <summary>
        /// Full constructor. The one-argument constructor leaves _garradexService and _tiers null,
        /// and RecalculateNow and the validator setup need the service.
        /// </summary>
        public EmployeeWrapper(EmployeeDTO employeeDTO, IAppServiceGARRADEX garradexService,
            IEnumerable<PensionTierDTO> tiers) : base(employeeDTO)
        {
            _garradexService = garradexService;

            _tiers = WrapperFactory.WrapObjects<PensionTierWrapper, PensionTierDTO>(tiers);

            // Builds the shared validators only once: the service's EmployeeDTO validators joined
            // with any validators the DTO itself carries.
            if (_dtoValidators == null)
            {
                var validators = _garradexService.GetValidators<EmployeeDTO>();

                var extra = DTO.Validators;

                // Union drops duplicates, so a validator present in both lists is checked once.
                if (extra != null)
                    validators = validators.Union(extra).ToList();

               _dtoValidators = new DTOValidators<EmployeeWrapper>(validators);
            }
        }

        public bool IsLoading { get; set; }

        protected override void Load(EmployeeDTO dto)
        {
            // IsLoading makes the JobFamily and SelectedTier setters skip their prompts and resets
            // while base.Load assigns the properties.
            IsLoading = true;

            base.Load(dto);

            // Computed after base.Load so it reflects the loaded JobFamily.
            _isEstablished = JobFamily != JobFamily.Null;

            // Copies the freshly loaded values into the snapshot; the two UIDs are then assigned
            // directly so the snapshot carries the record's identities too.
            Save(_originalDTOCopy);

            _originalDTOCopy.UID = dto.UID;
            _originalDTOCopy.GARRADEXData.UID = dto.GARRADEXData.UID;

            IsLoading = false;
        }

        protected override void OnInitialised(InitialisedEventArgs e)
        {
            base.OnInitialised(e);

            // force bypasses the enabled and initialised checks and delay false runs
            // RecalculateNow at once, so the first display already holds calculated values.
            // Validation is then switched off; ResetValues raises the validation properties itself
            // while it is off.
            Recalculate(true, false);
            EnableValidation(false);
        }


        /// <summary>
        /// Both name formats are plain interpolations; a null part appears as an empty string.
        /// </summary>
        public string FullName => $"{Forename} {Surname}";

        public string SurnameFirstName => $"{Surname}, {Forename}";

        /// <summary>
        /// A tier of 0 or less shows "No tier"; otherwise the title comes from CurrentTierWrapper,
        /// which falls back to the placeholder when no row matches the current basis.
        /// </summary>
        public string CurrentTierText => CurrentTier <= 0 ? "No tier" : CurrentTierWrapper.ShortTitle;

        /// <summary>
        /// A null SelectedTier counts as tier 0 and shows "No tier".
        /// </summary>
        public string SelectedTierText => (SelectedTier?.TierNumber ?? 0) <= 0
            ? "No tier"
            : SelectedTier.ShortTitle;


        #region UI Bindings

        [MethodValidation]
        public bool IsTimeTypeSelected => IsPartTime || IsFullTime;

        /// <summary>
        /// Works as one of a pair of radio buttons: setting true sets EmploymentType, and setting
        /// false does nothing, so the other option's setter decides the type.
        /// </summary>
        public bool IsPartTime
        {
            get => EmploymentType == EmploymentStatusType.PartTime;
            set
            {
                if (value) EmploymentType = EmploymentStatusType.PartTime;
            }
        }

        public bool IsFullTime
        {
            get => EmploymentType == EmploymentStatusType.FullTime;
            set
            {
                if (value) EmploymentType = EmploymentStatusType.FullTime;
            }
        }

        /// <summary>
        /// Same pattern as IsPartTime and IsFullTime, for the contribution basis; only a true value
        /// changes ContributionBasedOn.
        /// </summary>
        public bool IsPreviousYearBasis
        {
            get => ContributionBasedOn == ContributionBasedOn.PensionablePayPreviousYear;
            set
            {
                if (value) ContributionBasedOn = ContributionBasedOn.PensionablePayPreviousYear;
            }
        }

        public bool IsCurrentYearBasis
        {
            get => ContributionBasedOn == ContributionBasedOn.PensionablePayCurrentYear;
            set
            {
                if (value) ContributionBasedOn = ContributionBasedOn.PensionablePayCurrentYear;
            }
        }

        public bool IsFullTimeEnabled
        {
            get => _isFullTimeEnabled;
            set
            {
                Set(() => IsFullTimeEnabled, ref _isFullTimeEnabled, value);
            }
        }

        public bool IsPartTimeEnabled
        {
            get => _isPartTimeEnabled;
            set
            {
                Set(() => IsPartTimeEnabled, ref _isPartTimeEnabled, value);
            }
        }

        /// <summary>
        /// Tier rows are held per contribution basis, so changing ContributionBasedOn changes which
        /// tiers this list and the tier lookups below can return.
        /// </summary>
        public IEnumerable<PensionTierWrapper> AllTiers =>
            _tiers.Where(t => t.ContributionBasedOn == ContributionBasedOn);

        private PensionTierWrapper NoTierWrapper
        {
            get
            {
                if (_noTierWrapper == null)
                {
                    var dto = new PensionTierDTO
                    {
                        TierNumber = 0
                    };

                    _noTierWrapper = new PensionTierWrapper(dto);
                }

                return _noTierWrapper;
            }
        }

        /// <summary>
        /// Looks up the saved tier on the current basis. When none matches, it returns the shared
        /// placeholder after calling SetNoTier on it, so the result is not null.
        /// </summary>
        private PensionTierWrapper CurrentTierWrapper
        {
            get
            {
                var wrapper =
                    AllTiers.FirstOrDefault(t => t.TierNumber == CurrentTier && t.ContributionBasedOn == ContributionBasedOn);

                if (wrapper == null)
                {
                    wrapper = NoTierWrapper;
                    wrapper.SetNoTier();
                }

                return wrapper;
            }
        }

        /// <summary>
        /// Unlike CurrentTierWrapper this can return null when the calculated tier has no row for
        /// the current basis; callers check for that.
        /// </summary>
        private PensionTierWrapper GARRADEXCalculatedTierWrapper =>

            AllTiers.FirstOrDefault(t =>
                t.TierNumber == GARRADEXCalculatedTier && t.ContributionBasedOn == ContributionBasedOn);

        private PensionTierWrapper PayrollCalculatedTierWrapper =>
            AllTiers.FirstOrDefault(t =>
                t.TierNumber == PayrollCalculatedTier && t.ContributionBasedOn == ContributionBasedOn);

        public PensionTierWrapper SelectedTier
        {
            get => _selectedTier;
            set
            {
                // Confirmation is needed only for a non-null value, outside loading, with
                // calculations enabled and a tier already saved on the DTO. RecalculateNow
                // disables calculations before it assigns SelectedTier, so its proposal never
                // prompts.
                if (value != null && !IsLoading && IsCalculationEnabled && DTO.CurrentTier > 0)
                {
                    // Re-selecting the saved tier number skips the prompt and falls through to the
                    // plain assignment below.
                    if (value.TierNumber != DTO.CurrentTier)
                    {

                        // Confirm with user
                        Action<MessageArgs> l = a =>
                        {
                            if (a.Result == MessageResultEnum.Yes)
                            {
                                // On Yes the DTO's tier reference, CurrentTier and the selection
                                // are all updated, so CurrentTierText and SelectedTierText are
                                // re-raised together.
                                DTO.GARRADEXData.CurrentTier = value.DTO;
                                CurrentTier = value.DTO.TierNumber;

                                Set(() => SelectedTier, ref _selectedTier, value);

                                RaisePropertyChanged(() => CurrentTierText);
                                RaisePropertyChanged(() => SelectedTierText);
                            }
                            else
                            {
                                CancelValueChange(() => SelectedTier);
                            }
                        };

                        var message = new TieredPensionBroadcastMessage(TieredPensionBroadcastMessageEnum.ConfirmTierChange)
                        {
                            ContinueAction = l,
                        }; 

                        MessengerInstance.Send(message);

                        // Raised while the answer is still pending; AdjustmentAllowed reads
                        // CurrentTier, which only the continuation changes.
                        RaisePropertyChanged(() => AdjustmentAllowed);

                        return;
                    }
                }

                // Plain path: a null value clears the DTO's tier, which is how ResetValues removes
                // the saved tier.
                DTO.GARRADEXData.CurrentTier = value?.DTO;


                Set(() => SelectedTier, ref _selectedTier, value);
                RaisePropertyChanged(() => SelectedTierText);


                RaisePropertyChanged(() => AdjustmentAllowed);
            }
        }

        /// <summary>
        /// The GARRADEX marker sits above the bar and the payroll marker below it. Each is shown only
        /// when its tier has been calculated.
        /// </summary>
        public IEnumerable<RangeItemValue> AnnualisedSalaryValues
        {
            get
            {
                // Holds zero, one or two markers; an empty list means neither tier has been
                // calculated.
                var items = new List<RangeItemValue>();

                if (GARRADEXCalculatedTier > 0)
                {
                    items.Add(new RangeItemValue
                    {
                        Title = $"GARRADEX {GARRADEXAnnualisedSalary:C}",
                        Value = GARRADEXAnnualisedSalary,
                        Position = RangeValuePositionEnum.Above
                    });
                }

                if (PayrollCalculatedTier > 0)
                    items.Add(new RangeItemValue
                    {
                        Title = $"Payroll {PayrollAnnualisedSalary:C}",
                        Value = PayrollAnnualisedSalary,
                        Position = RangeValuePositionEnum.Below
                    });

                return items;
            }
        }

        private void ResetValues()
        {
            // Calculations are off while the fields are cleared, so the assignments below do not
            // each start a recalculation. EnableCalculations at the end does not recalculate; the
            // JobFamily notification that SetJobFamilyInternal raises afterwards does.
            DisableCalculations();

            GARRADEXAnnualisedSalary = 0;
            PayrollAnnualisedSalary = 0;

            WTEHours = 0;
            HourlyRate = 0;
            OfficerSalaryAdjustment = 0;
            ContractedHours = 0;
            CapacityCode = CapacityCode.Blank;
            // Goes through the SelectedTier setter with null, which skips the prompt and clears
            // the DTO's tier reference.
            SelectedTier = null;
            GARRADEXCalculatedTier = 0;
            PayrollCalculatedTier = 0;
            ContributionBasedOn = ContributionBasedOn.PensionablePayPreviousYear;


            // Practitioners are forced to full-time with part-time disabled; other families get
            // back the employment type stored in the load-time snapshot.
            if (JobFamily == JobFamily.Practitioner)
            {
                IsFullTime = true;
                IsPartTimeEnabled = false;
            }
            else
            {
                EmploymentType = _originalDTOCopy.EmploymentType;
                IsPartTimeEnabled = true;
            }

            // When validation is off, the setters above do not refresh the validation display, so
            // the affected properties are raised again here.
            if (!IsValidationEnabled)
            {
                RaiseValidationProperties();
            }

            // Clearing the messages also raises HasStatusMessages and Status through the
            // StatusMessages setter.
            StatusMessages = null;

            EnableCalculations();
        }

        /// <summary>
        /// Re-raises the inputs that ResetValues cleared, along with IsValid and the computed
        /// salary markers, so their bound controls re-read them.
        /// </summary>
        private void RaiseValidationProperties()
        {
            RaisePropertyChanged(() => GARRADEXAnnualisedSalary);
            RaisePropertyChanged(() => PayrollAnnualisedSalary);
            RaisePropertyChanged(() => AnnualisedSalaryValues);

            RaisePropertyChanged(() => WTEHours);
            RaisePropertyChanged(() => HourlyRate);
            RaisePropertyChanged(() => OfficerSalaryAdjustment);
            RaisePropertyChanged(() => ContractedHours);
            RaisePropertyChanged(() => IsTimeTypeSelected);
            RaisePropertyChanged(() => IsPartTime);
            RaisePropertyChanged(() => IsFullTime);
            RaisePropertyChanged(() => IsValid);
            RaisePropertyChanged(() => ContributionBasedOn);
        }

        /// <summary>
        /// Resets every tier title, marks the current and calculated tiers, then builds the
        /// coloured bands for the range chart. Example: current 2, GARRADEX 3, payroll 3 gives a
        /// green band for tier 2 and a blue band for tier 3, sorted by From.
        /// </summary>
        private void RefreshEmployeeTiers()
        {
            if (_tiers == null)
                return;

            // Titles are cleared first so marks from an earlier calculation do not remain on tiers
            // that no longer apply.
            _tiers.ToList().ForEach(t => t.ResetTitle());

            if (CurrentTier > 0)
            {
                CurrentTierWrapper.SetCurrent();
            }

            // With no calculated tier nothing more is marked and TierRange keeps its previous
            // bands.
            if (GARRADEXCalculatedTier == 0 && PayrollCalculatedTier == 0)
                return;

            // A calculated tier equal to the current tier keeps its current mark rather than also
            // being marked calculated.
            if (GARRADEXCalculatedTierWrapper != null && CurrentTier != GARRADEXCalculatedTier)
            {
                GARRADEXCalculatedTierWrapper.SetCalculated();
            }

            if (PayrollCalculatedTierWrapper != null && CurrentTier != PayrollCalculatedTier)
            {
                PayrollCalculatedTierWrapper.SetCalculated();
            }


            var current = CurrentTierWrapper;
            var garradex = GARRADEXCalculatedTierWrapper;
            var payroll = PayrollCalculatedTierWrapper;

            var items = new List<RangeItem>();

            // The title comes from CurrentTierWrapper, so for the placeholder tier 0 the band is
            // still added but its labels are hidden.
            var currentItem = new RangeItem()
            {
                Background = new SolidColorBrush(Colors.Green),
                Title = CurrentTierWrapper.Title,
                ShowLabels = CurrentTierWrapper.TierNumber > 0,
            };

            // Frozen brushes cannot be changed afterwards and may be used from other threads;
            // Freeze checks CanFreeze first so brushes that cannot be frozen are left as they are.
            Freeze(currentItem.Background);

            if (current != null)
            {
                // Missing band limits become 0, so a tier without bounds draws as an empty band at
                // the origin.
                currentItem.From = current.BandFrom ?? 0;
                currentItem.To = current.BandTo ?? 0;
            }

            RangeItem calculatedGARRADEXItem = null;

            // The blue GARRADEX band is added only when that tier was calculated, differs from the
            // current tier and has a row on the current basis.
            if (GARRADEXCalculatedTier > 0 && GARRADEXCalculatedTier != CurrentTier && garradex != null)
            {
                calculatedGARRADEXItem = new RangeItem { Background = new SolidColorBrush(Colors.DodgerBlue) };
                calculatedGARRADEXItem.From = garradex.BandFrom ?? 0;
                calculatedGARRADEXItem.To = garradex.BandTo ?? 0;
                calculatedGARRADEXItem.Title = garradex.Title;
                calculatedGARRADEXItem.ShowLabels = true;

                Freeze(calculatedGARRADEXItem.Background);
            }

            RangeItem calculatedPayrollItem = null;

            // A payroll band equal to the GARRADEX band is not drawn twice. So the chart holds one to
            // three bands, sorted by From.
            if (PayrollCalculatedTier > 0 && PayrollCalculatedTier != CurrentTier &&
                PayrollCalculatedTier != GARRADEXCalculatedTier && payroll != null)
            {
                calculatedPayrollItem = new RangeItem { Background = new SolidColorBrush(Colors.DarkOrange) };
                calculatedPayrollItem.From = payroll.BandFrom ?? 0;
                calculatedPayrollItem.To = payroll.BandTo ?? 0;
                calculatedPayrollItem.Title = payroll.Title;
                calculatedPayrollItem.ShowLabels = true;

                Freeze(calculatedPayrollItem.Background);
            }

            items.Add(currentItem);

            if (calculatedGARRADEXItem != null)
                items.Add(calculatedGARRADEXItem);
            if (calculatedPayrollItem != null)
                items.Add(calculatedPayrollItem);

            // Sorted ascending by From so the bands appear in salary order whatever order they
            // were added in.
            TierRange = items.ApplySort(new SortDescriptionCollection
            {
                new SortDescription {Direction = ListSortDirection.Ascending, PropertyName = "From"}
            });


            // AllTiers is re-raised so lists bound to it read the new titles; the recommendation
            // flag is re-raised alongside.
            RaisePropertyChanged(() => AllTiers);
            RaisePropertyChanged(() => AlertTierChangeRecommended);
        }

        private void Freeze(Freezable freezable)
        {
            if(freezable.CanFreeze)
                freezable.Freeze();
        }
        public IEnumerable<RangeItem> TierRange
        {
            get => _tierRange;
            set => Set(() => TierRange, ref _tierRange, value);
        }

        public override void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            base.RaisePropertyChanged(propertyExpression);

            // Every notification recomputes ShowContractedValues, so the contracted fields appear
            // as soon as a JobFamily is set.
            ShowContractedValues = JobFamily != JobFamily.Null;

            var prop = GetPropertyName(propertyExpression);

            if (WorthyOfRecalc(prop))
            {
                // A JobFamily change recalculates at once; any other listed property goes through
                // the 400 ms delay.
                Recalculate(false, prop != "JobFamily");
            }
        }

        private bool WorthyOfRecalc(string propertyName)
        {
            var worthy =
                RecalcProperties.Contains(propertyName);

            // All three conditions must hold: the name is listed, initialisation has finished, and
            // calculations are not suspended.
            return IsInitialised && worthy && IsCalculationEnabled;
        }

        public ICollection<FieldParameters> FieldParameters
        {
            get => _fieldParameters;
            set => Set(() => FieldParameters, ref _fieldParameters, value);
        }
        #endregion

        #region GARRADEX/Payroll

        private void EnableCalculations(bool recalcNow = false)
        {
            _calculationsEnabled = true;
            // ResetValues and RecalculateNow call this without recalcNow, so re-enabling does not
            // recalculate by itself.
            if (recalcNow) Recalculate(false, false);
        }

        private void DisableCalculations()
        {
            _calculationsEnabled = false;
        }

        private bool IsCalculationEnabled => _calculationsEnabled;

        public void Recalculate(bool force=false, bool delay=true)
        {
            // force skips both checks; otherwise calculations must be enabled and the wrapper
            // initialised. Example: during ResetValues, Recalculate(false) does nothing.
            if(force || IsCalculationEnabled && IsInitialised)
            {
                Action l = () => { RecalculateNow(); };
                if (delay)
                {
                    _dar.Start(l, 400);
                }
                else
                {
                    l();
                }
            }
        }

        public override bool IsValid
        {
            get => base.IsValid;
            set
            {
                // A record with no JobFamily counts as valid whatever the validators report;
                // Status is raised because it depends on validity-related state.
                base.IsValid = NoDataSpecified | value;
                RaisePropertyChanged(() => Status);
            }
        }

        #endregion

        #region Validation
        public override string IsPropertyValid(string propertyName)
        {
            // Allow dataset base (DTO) validation to take place first. If there are errors there, return them
            var baseResp = base.IsPropertyValid(propertyName);

            // Base validation has priority: any message from it is returned unchanged and the
            // checks below are skipped.
            if (baseResp.Length == 0)
            {
                if (propertyName == "SDNumber")
                {
                    // An empty SD number passes here; a non-empty one shorter than 8 characters
                    // fails. Example: "1234567" gives the invalid message, and SDNumber is not run
                    // through the DTO validators.
                    if (!string.IsNullOrEmpty(SDNumber) && SDNumber.Length < 8)
                        baseResp = ResourceHelper.GetString("SDNumberIsInvalid");
                }
                else if (propertyName == nameof(IsTimeTypeSelected))
                {
                    // The missing time-type error applies only once a JobFamily is chosen.
                    if (JobFamily != JobFamily.Null && !IsTimeTypeSelected)
                        baseResp = ResourceHelper.GetString("TimeTypeMissing");
                }
                else if (propertyName == nameof(AdjustThisPeriod))
                {
                    // Adjustments need a saved tier (CurrentTier > 0); without one the warning is
                    // returned instead of running the DTO and field checks.
                    if(!AdjustmentAllowed)
                        baseResp = ResourceHelper.GetString("AdjustmentNotAllowedWarning");
                    else
                    {
                        var dtoResp = CheckAllValidation(propertyName);

                        baseResp = _dtoValidators.GetResultsString(dtoResp);
                    }
                }
                else
                {
                    var dtoResp = CheckAllValidation(propertyName);

                    baseResp = _dtoValidators.GetResultsString(dtoResp);
                }
            }

            return baseResp;
        }

        /// <summary>
        /// Combines the shared DTO validators with the field-parameter rules returned by the last
        /// recalculation; either list may add messages for the property.
        /// </summary>
        private IEnumerable<ValidationResult> CheckAllValidation(string propertyName)
        {
            var l= _dtoValidators.CheckValidatorsAreSatisfied(this, propertyName, true);
            var fieldResults = FieldParameterValidation.Validate(this, FieldParameters, propertyName);
            if (fieldResults != null)
                l.AddRange(fieldResults);

            return l;
        }

        public bool AdjustmentAllowed => CurrentTier > 0;

        public bool IsEstablished => _isEstablished;

        public bool NoDataSpecified => JobFamily == JobFamily.Null;

        public override bool HasChanged
        {
            get
            {
                var props = new List<string>();

                // The two calculated values are copied from the DTO into the snapshot before
                // comparing, so differences in them are not counted as user changes.
                _originalDTOCopy.AlertTierChangeRecommended = DTO.AlertTierChangeRecommended;
                _originalDTOCopy.PayrollAnnualisedSalary = DTO.PayrollAnnualisedSalary;

                return GetChanges(_originalDTOCopy, props);
            }
        }


        /// <summary>
        /// True when the tier index on the GARRADEX data differs from its original index.
        /// </summary>
        public bool ReadOnlyDataChanged => !(DTO.GARRADEXData.CurrentTierOriginalIndex == DTO.GARRADEXData.CurrentTierIndex);

        #endregion


        public string AnnualisedSalaryLabelText
        {
            get
            {
                // Practitioners see the annual salary label and every other family sees the
                // after-adjustment label, so SetJobFamilyInternal re-raises this text.
                return ResourceHelper.GetString(JobFamily == JobFamily.Practitioner
                    ? "AnnualSalary"
                    : "AfterAdjustment");
            }
        }

        public bool ShowContractedValues
        {
            // In design mode both Show flags read true, so the designer displays the sections
            // whatever the stored flags hold.
            get => _showContractedValues || IsInDesignMode;
            set => Set(() => ShowContractedValues, ref _showContractedValues, value);
        }

        public bool ShowTierInfo
        {
            get => _showTierInfo || IsInDesignMode;
            set => Set(() => ShowTierInfo, ref _showTierInfo, value);
        }

        protected override void Save(EmployeeDTO dto)
        {
            base.Save(dto);
        }

        /// <summary>
        /// Copies only SDNumber and CapacityCode into the DTO and returns the same DTO instance,
        /// without the full Save that RecalculateNow performs.
        /// </summary>
        internal EmployeeDTO HackedDTO
        {
            get
            {
                DTO.SDNumber = SDNumber;
                DTO.CapacityCode = CapacityCode;
                return DTO;
            }
        }

        private void RecalculateNow()
        {
            // Calculations are off for the whole method, so the property assignments below, and
            // the SelectedTier proposal, do not start nested recalculations or prompts.
            DisableCalculations();

            // Pushes the wrapper's current values into the DTO, which the service then reads and
            // recalculates.
            Save(DTO);

            var result = _garradexService.EmployeeOperations.RecalculateGARRADEXData(DTO);

            // Field parameters are replaced even when validation fails, so CheckAllValidation uses
            // the rules from this latest call.
            FieldParameters = result.Data;

            if (result.Validation.Succeeded)
            {
                // Results are read back from the DTO fields after the service call. The two tier
                // setters each rebuild the bands when they change, and the explicit call below
                // rebuilds them once more with every value in place.
                GARRADEXAnnualisedSalary = DTO.GARRADEXAnnualisedSalary;
                GARRADEXCalculatedTierContribution = DTO.GARRADEXCalculatedTierContribution;
                GARRADEXCalculatedTier = DTO.GARRADEXCalculatedTier;
                PayrollAnnualisedSalary = DTO.PayrollAnnualisedSalary;
                PayrollCalculatedTierContribution = DTO.PayrollCalculatedTierContribution;
                PayrollCalculatedTier = DTO.PayrollCalculatedTier;
                ContractedHours = DTO.ContractedHours;
                HourlyRate = DTO.HourlyRate;
                OfficerSalary = DTO.OfficerSalary;
                PeriodTotalPensionablePay = DTO.PeriodTotalPensionablePay;
                WTEHours = DTO.WTEHours;

                AlertTierChangeRecommended = DTO.AlertTierChangeRecommended;
                AlertMaxPeriodPensionableHours = DTO.AlertMaxPeriodPensionableHours;
                AlertSxPInCurrentPeriod = DTO.AlertSxPInCurrentPeriod;

                RefreshEmployeeTiers();

                RaisePropertyChanged(() => AnnualisedSalaryValues);
            }

            // Computed even when the service reported failure, in which case the tier values from
            // the previous calculation decide it.
            ShowTierInfo = GARRADEXCalculatedTier > 0 || PayrollCalculatedTier > 0;

            if (ShowTierInfo)
            {
                // Shows the saved tier when there is one. Otherwise it proposes the GARRADEX calculated
                // tier, which may be null if that tier has no row for the current basis.
                SelectedTier = CurrentTier==0 ? GARRADEXCalculatedTierWrapper : CurrentTierWrapper;
            }

            // Goes through the IsValid override, so a record without a JobFamily stays valid.
            IsValid = Validate(false);

            RefreshStatusMessages();

            EnableCalculations();
        }

        /// <summary>
        /// Makes the current values the new baseline, so HasChanged reports no changes until the
        /// next edit.
        /// </summary>
        internal void SaveOriginal()
        {
            Save(_originalDTOCopy);
        }

        public bool HasIncompleteData
        {
            get
            {
                // When JobFamily is Null the result is false; otherwise any error whose text does
                // not start with "WARNING" makes it true. Example: a single "WARNING: low hours"
                // error gives false.
                var isPractitioner = JobFamily == JobFamily.Null;

                var warning = false;

                if (!isPractitioner)
                {
                    warning = Errors!=null && Errors.Count(p => !p.Value.StartsWith("WARNING")) > 0;
                }

                return warning;
            }
        }


        public bool HasStatusMessages => StatusMessages != null && StatusMessages.Any();

        public IEnumerable<string> StatusMessages
        {
            get => _statusMessages;
            private set
            {
                // HasStatusMessages and Status are re-raised only when Set reports that the
                // collection changed.
                if (Set(() => StatusMessages, ref _statusMessages, value))
                {
                    RaisePropertyChanged(() => HasStatusMessages);
                    RaisePropertyChanged(() => Status);
                }

            }
        }

        /// <summary>
        /// Builds the status list in a fixed order: tier recommendation, which needs a saved tier,
        /// then incomplete record, then maximum hours, then statutory pay. Example: incomplete data
        /// plus the statutory pay alert gives two messages and HasAlerts true.
        /// </summary>
        private void RefreshStatusMessages()
        {
            var incomplete = HasIncompleteData;
            var alert1 = AlertTierChangeRecommended;
            var alert2 = AlertMaxPeriodPensionableHours;
            var alert3 = AlertSxPInCurrentPeriod;
            // Read before StatusMessages is replaced; Status depends on the data and alert flags,
            // not on the message list.
            var noData = Status == StatusEnum.NoDataSpecified;

            var messages = new List<string>();

            if (alert1 && CurrentTier > 0)
                messages.Add(ResourceHelper.GetString("TierIsRecommended"));

            if (incomplete)
                messages.Add(ResourceHelper.GetString("IncompleteRecord"));

            if (alert2)
                messages.Add(ResourceHelper.GetString("MaxPensionableHoursAlert"));

            if (alert3)
                messages.Add(ResourceHelper.GetString("StatutoryPayWarning"));

            HasAlerts = messages.Count != 0;

            // With no alerts exactly one message is shown: the no-data text when no JobFamily is
            // set, otherwise the all-is-well text.
            if (!HasAlerts)
            {
                messages.Add(noData ?  ResourceHelper.GetString("NoDataMessage") : ResourceHelper.GetString("AllIsWell"));
            }

            StatusMessages = messages;
        }

        public bool HasAlerts
        {
            get => _hasAlerts;
            set => Set(() => HasAlerts, ref _hasAlerts, value);
        }

        /// <summary>
        /// Checked in order: invalid data first, then no JobFamily, then any of the three alerts,
        /// otherwise no action. Example: JobFamily Null makes HasIncompleteData false, so the
        /// result is NoDataSpecified.
        /// </summary>
        public StatusEnum Status =>
            HasIncompleteData ? StatusEnum.InvalidData : NoDataSpecified ? StatusEnum.NoDataSpecified :
            (AlertTierChangeRecommended || AlertMaxPeriodPensionableHours || AlertSxPInCurrentPeriod) ? StatusEnum.InformationAlert : StatusEnum.NoAction;
    }
}
