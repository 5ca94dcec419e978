/*
 * Wraps an employee record for an auto-enrolment screen, exposing change-notifying properties for
 * opt-in, opt-out and postponement editing, and validating them according to the shared static
 * Mode. The constructor copies the bounds of named range validators, taken from the DTO or else
 * from the service, into the date-window properties, then calls Save. Status texts are fetched
 * from the service the first time StatusText is read while none is cached, and the cache is
 * dropped whenever AEStatus or AEType changes. ConfigureOptions is re-run from the setters of
 * IsEditable, AEType, OptOutEnding, OptOutRequestReceived and both refund-source flags; it fills
 * the opt-out status texts and enables or disables the refund choices. IsPropertyValid supplies
 * the per-property error text, but only while validation is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using AECommon.Wrappers.Enumerations;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using ChangeReason = SDK.API.Interfaces.Enumerations.ChangeReason;
using Druid.MVVM.WPF.Helpers;
using GalaSoft.MvvmLight.Threading;
using ResourceHelper = UK.Payroll.Common.Theme.ResourceHelper;
using System.Collections;
using Druid.MVVM.WPF.Validation;
using EnumHelper = Druid.MVVM.WPF.Helpers.EnumHelper;

namespace AECommon.Wrappers
{
    /// <summary>Wrapper object for the Employee DTO</summary>
    public class EmployeeWrapper : SelectableWrapperBase<EmployeeDTO>
    {
        /// <summary>Contribution value format</summary>
        public const string CONTRIBUTION_VALUE_FORMAT = "{0:C}";

        /// <summary>
        /// Contribution percent format
        /// </summary>
        public const string CONTRIBUTION_PERCENT_FORMAT = "{0}% ({1:C})";

        /// <summary>
        /// Service used for validators, status lookups and postponement date queries. It stays null
        /// after the one-argument constructor, in which case RefreshEmployeeStatus never fetches.
        /// Because it is non-serialized, a deserialized copy also has no service.
        /// </summary>
        [field: NonSerialized]
        private IAppServiceAE _aeService;

        /// <summary>
        /// Cached status texts read by the three status text properties. Setting it to null, as the
        /// AEStatus and AEType setters do, makes the next StatusText read fetch it again.
        /// </summary>
        [field: NonSerialized]
        private EmployeeStatusTextDTO _employeeStatus;

        /// <summary>
        /// Backs IsEditable. It also gates both refund-enabled getters, and it decides the ending
        /// flag in ConfigureOptions when no request date is set.
        /// </summary>
        private bool _isEditable;

        private AutoEnrolmentStatus _AEStatus;
        private JobHolderStatus _AEType;
        /// <summary>
        /// True while GetEmployeeStatus is running; it is set and cleared through the UI
        /// dispatcher.
        /// </summary>
        private bool _gettingStatus;

        private bool _Alerts;

        private bool _CanOptIn;

        private bool _CanOptOut;

        private bool _CanLeave;

        private bool _CanPostpone;

        private bool _HasOptedInInPrevious12Months;

        private ChangeReason _changedThisPeriod;
        private string _CostCentreDescription;
        private string _DepartmentDescription;
        private EmployeeDisableReason _employeeDisabled;
        private string _Forename;
        private Gender _Gender;
        private string _Group;
        private DateTime _paymentDueDate;

        private string _Initials;
        private NICategory _NICategory;

        private string _NINumber;

        private bool _NonUKWorker;

        private List<string> _OptInAttachmentPaths;
        private DateTime? _OptInRequestReceived;
        private DateTime? _OptInPeriodStartDate;
        private DateTime? _OptInPeriodEndDate;

        private List<string> _OptOutAttachmentPaths;
        private bool _OptOutEnding;
        private bool _OptOutEndingIsEnabled;
        /// <summary>
        /// Opt-out window bounds. The constructor fills the earliest allowed start and the normal
        /// expiry from OptOutRequestReceivedDateRange, and the period start and the extended expiry
        /// from OptOutRequestReceivedExtendedDateRange.
        /// </summary>
        private DateTime? _OptOutPeriodStartDate, _OptOutEarliestAllowedStartDate, _OptOutPeriodExpiryDate, _OptOutPeriodExtendedExpiryDate;
        private DateTime? _payPeriodStartDate;
        private DateTime? _payPeriodEndDate;
        private double? _OptOutRefund;

        private bool _OptOutRefundFromEmployer;

        private bool _OptOutRefundFromEmployerIsEnabled;

        private bool _OptOutRefundFromProvider;

        private bool _OptOutRefundFromProviderIsEnabled;

        private DateTime? _OptOutRequestReceived;

        private string _OptOutStatus;

        private string _OptOutStatusDescription;

        private string _OptOutPeriodCommenced;

        private string _OptOutReason;

        private double? _EmployerRefund;

        /// <summary>
        /// Cache for PostponementEndSelectableDateStart, filled on first read. Being
        /// non-serialized, a deserialized copy recomputes it when first read.
        /// </summary>
        [NonSerialized]
        private DateTime? _PostponementEndSelectableDateStart;

        private DateTime? _EnrolmentDate;

        private DateTime? _PostponementEnd;

        private PostponementReason _PostponementReason;

        private string _PostponementReasonDetail;

        private double? _PostponementAverageGross;

        private double? _PostponementLastPeriodGross;

        private double? _PostponementThisPeriodGross;

        private IClientIdentifier _Parent;

        private double? _PensionEmployeeContribution;

        private double? _PensionEmployerContribution;

        private PensionContributionType _PensionEmployeeContributionType;

        private PensionContributionType _PensionEmployerContributionType;

        private double? _PensionEmployeeAmount;

        private double? _PensionEmployerAmount;

        private PensionSchemeDTO _PensionScheme;

        private ICollection<PensionSchemeDTO> _availablePensionSchemes;

        private double? _PensionTotal;

        private int _Reference;

        /// <summary>
        /// Upper limit for OptOutRefund in IsPropertyValid, and the fallback amount in
        /// GetRefundAmount when Refund is not positive.
        /// </summary>
        private double? _MaximumRefund;

        /// <summary>
        /// Preferred amount in GetRefundAmount, used only when it is greater than zero.
        /// </summary>
        private double? _Refund;

        private string _Surname;

        private string _TaxCode;

        private string _Title;

        private IClientIdentifier _UID;

        private string _WorksNumber;

        /// <summary>
        /// Lock object that serializes status refreshes on this instance; the constructor taking a
        /// service assigns a fresh one again.
        /// </summary>
        private object padlock = new object();

        /// <summary>Constructor</summary>
        /// <param name="employeeDTO"></param>
        public EmployeeWrapper(EmployeeDTO employeeDTO)
            : base(employeeDTO)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="employeeDTO"></param>
        /// <param name="aeService"></param>
        public EmployeeWrapper(EmployeeDTO employeeDTO, IAppServiceAE aeService) : base(employeeDTO)
        {
            padlock = new object();

            _aeService = aeService;

            // Validators already attached to the DTO take precedence, and the service is asked
            // only when the DTO carries none. If neither yields any, no date windows are known, so
            // the constructor returns early without calling Save.
            var validators = employeeDTO.Validators ?? _aeService.GetValidators(employeeDTO);

            if (validators == null)
                return;

            // Each named validator is optional and is used only if it is a range validator. Its
            // MinValue and MaxValue are cast to DateTime, and a bound left null keeps the matching
            // property null. This opt-in range becomes the window that IsPropertyValid checks
            // OptInRequestReceived against.
            var optInRequestReceivedValidator = validators.FirstOrDefault(v => v.Name == "OptInRequestReceivedDateRange");
            if (optInRequestReceivedValidator != null)
            {
                if (optInRequestReceivedValidator is IPropertyValidatorRange)
                {
                    var t = optInRequestReceivedValidator as IPropertyValidatorRange;
                    if (t != null)
                    {
                        if (t.MinValue != null)
                            OptInPeriodStartDate = (DateTime)t.MinValue;
                        if (t.MaxValue != null)
                            OptInPeriodEndDate = (DateTime)t.MaxValue;
                    }
                }
            }

            // The plain opt-out range gives only the earliest allowed start and the normal expiry;
            // OptOutPeriodStartDate comes solely from the extended range below.
            var optOutRequestReceivedValidator = validators.FirstOrDefault(v => v.Name == "OptOutRequestReceivedDateRange");
            if (optOutRequestReceivedValidator != null)
            {
                if (optOutRequestReceivedValidator is IPropertyValidatorRange)
                {
                    var t = optOutRequestReceivedValidator as IPropertyValidatorRange;
                    if (t != null)
                    {
                        if (t.MinValue != null)
                            OptOutEarliestAllowedStartDate = (DateTime)t.MinValue;
                        if (t.MaxValue != null)
                            OptOutPeriodExpiryDate = (DateTime)t.MaxValue;
                    }
                }
            }

            // The extended range sets OptOutPeriodStartDate, which is the lower bound checked in
            // ConfigureOptions and IsPropertyValid. It also sets the extended expiry, which
            // CurrentOptOutPeriodExpiryDate uses while OptOutEnding is set.
            var optOutRequestReceivedExtendedValidator = validators.FirstOrDefault(v => v.Name == "OptOutRequestReceivedExtendedDateRange");
            if (optOutRequestReceivedExtendedValidator != null)
            {
                if (optOutRequestReceivedExtendedValidator is IPropertyValidatorRange)
                {
                    var t = optOutRequestReceivedExtendedValidator as IPropertyValidatorRange;
                    if (t != null)
                    {
                        if (t.MinValue != null)
                            OptOutPeriodStartDate = (DateTime)t.MinValue;
                        if (t.MaxValue != null)
                            OptOutPeriodExtendedExpiryDate = (DateTime)t.MaxValue;
                    }
                }
            }

            // The current pay period bounds are only stored here; no other member of this class
            // reads PayPeriodStartDate or PayPeriodEndDate.
            var currentPayPeriodValidator = validators.FirstOrDefault(v => v.Name == "CurrentPayPeriodDateRange");
            if (currentPayPeriodValidator != null)
            {
                if (currentPayPeriodValidator is IPropertyValidatorRange)
                {
                    var t = currentPayPeriodValidator as IPropertyValidatorRange;
                    if (t != null)
                    {
                        if (t.MinValue != null)
                            PayPeriodStartDate = (DateTime)t.MinValue;
                        if (t.MaxValue != null)
                            PayPeriodEndDate = (DateTime)t.MaxValue;
                    }
                }
            }

            // Save runs after every window date has been assigned, so it sees them; the early
            // return above skips it when there are no validators.
            Save();
        }

        /// <summary>
        /// Is Editable
        /// </summary>
        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                // The rest runs only when Set reports a change, so assigning the same value again
                // neither undoes edits nor re-runs ConfigureOptions.
                if (Set(() => IsEditable, ref _isEditable, value))
                {
                    // Editing also selects the row. ConfigureOptions is re-run because it reads
                    // IsEditable when no opt-out request date is set, and the refund-enabled
                    // getters combine their flags with IsEditable.
                    IsSelected = value;
                    RaisePropertyChanged(() => IsReadOnly);
                    ConfigureOptions();
                    // Turning editing on enables validation and raises IsValid so the error state
                    // refreshes. Turning it off disables validation first, then UndoAll restores
                    // earlier values and RaiseAllPropertyChanged refreshes every binding.
                    if (value)
                    {
                        EnableValidation();

                        RaisePropertyChanged(() => IsValid);
                    }
                    else
                    {
                        DisableValidation();
                        UndoAll();
                        RaiseAllPropertyChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Is Read Only
        /// </summary>
        public bool IsReadOnly
        {
            get { return !IsEditable; }
        }

        /// <summary>AE Status of the employee</summary>
        public AutoEnrolmentStatus AEStatus
        {
            get { return _AEStatus; }
            set
            {
                // Only drops the cached status, without raising StatusText. Bound status texts
                // keep their old values until a read of StatusText fetches again and assigns the
                // result.
                if (Set(() => AEStatus, ref _AEStatus, value))
                {
                    _employeeStatus = null;
                }
            }
        }

        /// <summary>AE type of the employee</summary>
        public JobHolderStatus AEType
        {
            get { return _AEType; }
            set
            {
                // As with AEStatus, a change drops the cached status; it also re-runs
                // ConfigureOptions.
                if (Set(() => AEType, ref _AEType, value))
                {
                    _employeeStatus = null;
                    ConfigureOptions();
                }
            }
        }

        /// <summary>Returns the AE type of the employee as text</summary>
        public string AETypeText => _AEType.ToString();

        /// <summary>
        /// AutoEnrolmentStatus
        /// </summary>
        public string AutoEnrolmentStatusText
        {
            get
            {
                // Returns an empty string rather than null while no status is cached, and reading
                // it never triggers a fetch; the two sibling text properties behave the same way.
                if (_employeeStatus != null)
                    return _employeeStatus.AutoEnrolmentStatusText;

                return String.Empty;
            }
        }

        /// <summary>
        /// JobholderStatus
        /// </summary>
        public string JobholderStatusText
        {
            get
            {
                if (_employeeStatus != null)
                    return _employeeStatus.JobholderStatusText;

                return String.Empty;
            }
        }

        /// <summary>
        /// Get Status Text
        /// </summary>
        public EmployeeStatusTextDTO StatusText
        {
            get
            {
                // A missing status forces a service call through RefreshEmployeeStatus. The result
                // is assigned via CheckBeginInvokeOnUI, which runs at once on the UI thread, so a
                // UI-thread read returns the new status. From another thread the assignment is
                // queued and this read returns null, as it also does when there is no service.
                if (_employeeStatus == null)
                    RefreshEmployeeStatus(true);
                return _employeeStatus;
            }
            internal set
            {
                // The setter is internal. On a change it raises the three derived text properties,
                // which read this same cached object.
                if (Set(() => StatusText, ref _employeeStatus, value))
                {
                    RaisePropertyChanged(() => AutoEnrolmentStatusText);
                    RaisePropertyChanged(() => JobholderStatusText);
                    RaisePropertyChanged(() => NextStepsText);
                }
            }
        }

        /// <summary>
        /// Next Steps Text
        /// </summary>
        public String NextStepsText
        {
            get
            {
                if (_employeeStatus != null)
                    return _employeeStatus.NextStepsText;

                return string.Empty;
            }
        }

        /// <summary>
        /// If the employee is excluded from auto enrolment by group exclusions or at form level
        /// </summary>
        public bool IsExcluded
        {
            // Any exclusion reason other than NoExclusion counts as excluded.
            get { return DTO.EnrolmentExclusionReason != ExclusionReason.NoExclusion; }
        }

        /// <summary>
        /// Describes if the employee is excluded from auto enrolment by group exclusions or at form level
        /// </summary>
        public string ExcludedText
        {
            get
            {
                if (IsExcluded)
                {
                    // The enum's description is inserted into the ExclusionsPensionCentre resource
                    // string; when there is no exclusion the property returns null, not an empty
                    // string.
                    var reason = EnumHelper.GetEnumDescription(DTO.EnrolmentExclusionReason);
                    return string.Format(ResourceHelper.GetString("ExclusionsPensionCentre"), reason);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Bindable busy flag. Only GetEmployeeStatus sets it, and always through the UI
        /// dispatcher.
        /// </summary>
        public bool GettingStatus
        {
            get { return _gettingStatus; }
            private set { Set(() => GettingStatus, ref _gettingStatus, value); }
        }

        /// <summary>
        /// Skips the fetch when there is no service, and also when a status is cached unless force
        /// is true. The lock makes two threads refreshing the same instance fetch one after the
        /// other, and because StatusText passes force, the second thread fetches too.
        /// </summary>
        private void RefreshEmployeeStatus(bool force = false)
        {
            lock(padlock)
            {
                if (_aeService != null && (_employeeStatus == null || force))
                {
                    GetEmployeeStatus();
                }
            }
        }

        /// <summary>
        /// The service call runs on the calling thread, using the DTO's UID and the current AEType
        /// and AEStatus; only the busy flag and the result assignment go through the UI dispatcher.
        /// </summary>
        private void GetEmployeeStatus()
        {
            // Any exception is swallowed, including one raised while reading statusResult.Data,
            // and the cached status is left unchanged. The finally block still queues the busy
            // flag back to false.
            try
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() => {
                    GettingStatus = true;
                });

                // This is a costly operation and often needs to be ran in an async manner
                // in order for all data to be displayed in a timely manner.
                var statusResult = _aeService.AssessmentOperations.GetEmployeeStatus(DTO.UID, AEType, AEStatus);

                DispatcherHelper.CheckBeginInvokeOnUI(() => {
                    StatusText = statusResult.Data;
                });
            }
            catch (Exception)
            {
                // Fail silently
            }
            finally
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() => {
                    GettingStatus = false;
                });
            }
        }

        /// <summary>
        /// Has alerts
        /// </summary>
        public bool Alerts
        {
            get { return _Alerts; }
            set { Set(() => Alerts, ref _Alerts, value); }
        }

        /// <summary>
        /// Can Opt in
        /// </summary>
        public bool CanOptIn
        {
            get { return _CanOptIn; }
            set { Set(() => CanOptIn, ref _CanOptIn, value); }
        }

        /// <summary>
        /// Can opt out.
        /// </summary>
        public bool CanOptOut
        {
            get { return _CanOptOut; }
            set { Set(() => CanOptOut, ref _CanOptOut, value); }
        }

        /// <summary>
        /// Can Leave
        /// </summary>
        public bool CanLeave
        {
            get { return _CanLeave; }
            set { Set(() => CanLeave, ref _CanLeave, value); }
        }

        /// <summary>
        /// Can Postpone
        /// </summary>
        public bool CanPostpone
        {
            get { return _CanPostpone; }
            set { Set(() => CanPostpone, ref _CanPostpone, value); }
        }

        /// <summary>
        /// Has changes this period
        /// </summary>
        public bool HasChangedThisPeriod => ChangedThisPeriod != ChangeReason.NoChange;

        /// <summary>
        /// Has Opted In In the Provious 12 months
        /// </summary>
        public bool HasOptedInInPrevious12Months
        {
            get { return _HasOptedInInPrevious12Months; }
            set { Set(() => HasOptedInInPrevious12Months, ref _HasOptedInInPrevious12Months, value); }
        }

        /// <summary>
        /// Gets the changed this period reasons.
        /// </summary>
        /// <value>
        /// The changed this period reasons.
        /// </value>
        public IEnumerable<String> ChangedThisPeriodReasons =>
            EnumHelper.GetEnumDescriptions(EnumMaskHelper<ChangeReason>.MaskToList(ChangedThisPeriod, true));

        /// <summary>
        /// Changed This Period
        /// </summary>
        public ChangeReason ChangedThisPeriod
        {
            get { return _changedThisPeriod; }
            set { Set(() => ChangedThisPeriod, ref _changedThisPeriod, value); }
        }

        /// <summary>
        /// Cost Centre Description
        /// </summary>
        public string CostCentreDescription
        {
            get { return _CostCentreDescription; }
            set { Set(() => CostCentreDescription, ref _CostCentreDescription, value); }
        }

        /// <summary>
        /// Department Description
        /// </summary>
        public string DepartmentDescription
        {
            get { return _DepartmentDescription; }
            set { Set(() => DepartmentDescription, ref _DepartmentDescription, value); }
        }

        /// <summary>
        /// Employee Disable Reason
        /// </summary>
        public EmployeeDisableReason EmployeeDisabled
        {
            get { return _employeeDisabled; }
            set { Set(() => EmployeeDisabled, ref _employeeDisabled, value); }
        }

        /// <summary>
        /// Forenames of the employee
        /// </summary>
        public string Forename
        {
            get { return _Forename; }
            set { Set(() => Forename, ref _Forename, value); }
        }

        /// <summary>
        /// Full name
        /// </summary>
        public string FullName => DTO.FullName;

        /// <summary>
        /// Display name combining the first forename with the surname or the surname alone if no forename exists
        /// </summary>
        public string DisplayName
        {
            get
            {
                // Only the first space-separated forename is used: Forename "first second" with
                // Surname "last" gives "first last". A null or empty Forename produces an empty
                // array, FirstOrDefault returns null, and the surname alone is returned.
                var forenames = string.IsNullOrEmpty(Forename) ? new string[] { } : Forename.Split(' ');
                return forenames.FirstOrDefault() != null
                    ? $"{forenames.FirstOrDefault()} {Surname}"
                    : Surname;
            }
        }

        /// <summary>
        /// Gets or sets the gender.
        /// </summary>
        /// <value>The gender.</value>
        public Gender Gender
        {
            get { return _Gender; }
            set { Set(() => Gender, ref _Gender, value); }
        }

        /// <summary>
        /// Group
        /// </summary>
        public string Group
        {
            get { return _Group; }
            set { Set(() => Group, ref _Group, value); }
        }

        /// <summary>
        /// Payment Due Date
        /// </summary>
        public DateTime PaymentDueDate
        {
            get { return _paymentDueDate; }
            set { Set(() => PaymentDueDate, ref _paymentDueDate, value); }
        }

        /// <summary>
        /// Initials of the employee
        /// </summary>
        public string Initials
        {
            get { return _Initials; }
            set { Set(() => Initials, ref _Initials, value); }
        }

        /// <summary>
        /// Gets or sets the ni category.
        /// </summary>
        /// <value>The ni category.</value>
        public NICategory NICategory
        {
            get { return _NICategory; }
            set { Set(() => NICategory, ref _NICategory, value); }
        }

        /// <summary>
        /// NINumber
        /// </summary>
        public string NINumber
        {
            get { return _NINumber; }
            set { Set(() => NINumber, ref _NINumber, value); }
        }

        /// <summary>Set when the employee is a non UK worker.</summary>
        public bool NonUKWorker
        {
            get { return _NonUKWorker; }
            set { Set(() => NonUKWorker, ref _NonUKWorker, value); }
        }

        /// <summary>
        /// OptInAttachmentPaths
        /// </summary>
        public List<String> OptInAttachmentPaths => _OptInAttachmentPaths;

        /// <summary>
        /// Creates the list on first use, so OptInAttachmentPaths stays null until a path is added.
        /// Paths are appended as given, duplicates included, and no change notification is raised.
        /// </summary>
        public void AddOptInAttachmentPath(string path)
        {
            if (_OptInAttachmentPaths == null)
                _OptInAttachmentPaths = new List<string>();

            _OptInAttachmentPaths.Add(path);
        }

        /// <summary>
        /// ImportAction
        /// </summary>
        public ImportType ImportAction => DTO.ImportAction;

        /// <summary>
        /// Description for uploaded file attachment.
        /// </summary>
        public string OptInAttachmentDescription => "Attach File";

        /// <summary>
        /// OptIn Request Received
        /// </summary>
        [MethodValidation]
        public DateTime? OptInRequestReceived
        {
            get { return _OptInRequestReceived; }
            set { Set(() => OptInRequestReceived, ref _OptInRequestReceived, value); }
        }

        /// <summary>
        /// OptInPeriodStartDate
        /// </summary>
        public DateTime? OptInPeriodStartDate
        {
            get { return _OptInPeriodStartDate; }
            set { Set(() => OptInPeriodStartDate, ref _OptInPeriodStartDate, value); }
        }

        /// <summary>
        /// OptInPeriodEndDate
        /// </summary>
        public DateTime? OptInPeriodEndDate
        {
            get { return _OptInPeriodEndDate; }
            set { Set(() => OptInPeriodEndDate, ref _OptInPeriodEndDate, value); }
        }

        /// <summary>
        /// OptoutAttachmentPaths
        /// </summary>
        public List<String> OptOutAttachmentPaths => _OptOutAttachmentPaths;

        /// <summary>
        /// Same lazy creation as the opt-in list: OptOutAttachmentPaths is null until the first
        /// path is added here.
        /// </summary>
        public void AddOptOutAttachmentPath(string path)
        {
            if (_OptOutAttachmentPaths == null)
                _OptOutAttachmentPaths = new List<string>();

            _OptOutAttachmentPaths.Add(path);
        }

        /// <summary>
        /// Description for uploaded file attachment.
        /// </summary>
        public string OptOutAttachmentDescription => "Attach File";

        /// <summary>
        /// OptOutEnding
        /// </summary>
        public bool OptOutEnding
        {
            get { return _OptOutEnding; }
            // Switching OptOutEnding changes which expiry CurrentOptOutPeriodExpiryDate returns,
            // so ConfigureOptions is re-run to judge the request date against it.
            set { if (Set(() => OptOutEnding, ref _OptOutEnding, value)) ConfigureOptions(); }
        }
        /// <summary>
        /// OptOutEndingIsEnabled
        /// </summary>
        public bool OptOutEndingIsEnabled
        {
            get { return _OptOutEndingIsEnabled; }
            // The read-only counterpart is raised only when this stored flag actually changes.
            set { if (Set(() => OptOutEndingIsEnabled, ref _OptOutEndingIsEnabled, value)) RaisePropertyChanged(() => OptOutEndingIsReadOnly); }
        }
        /// <summary>
        /// OptOutEndingIsReadOnly
        /// </summary>
        public bool OptOutEndingIsReadOnly => !OptOutEndingIsEnabled;

        /// <summary>
        /// OptOutPeriodStartDate
        /// </summary>
        public DateTime? OptOutPeriodStartDate
        {
            get { return _OptOutPeriodStartDate; }
            set { Set(() => OptOutPeriodStartDate, ref _OptOutPeriodStartDate, value); }
        }

        /// <summary>
        /// OptOutEarliestAllowedStartDate
        /// </summary>
        public DateTime? OptOutEarliestAllowedStartDate
        {
            get { return _OptOutEarliestAllowedStartDate; }
            set { Set(() => OptOutEarliestAllowedStartDate, ref _OptOutEarliestAllowedStartDate, value); }
        }

        /// <summary>
        /// OptOutPeriodExpiryDate
        /// </summary>
        public DateTime? CurrentOptOutPeriodExpiryDate => OptOutEnding ? OptOutPeriodExtendedExpiryDate : OptOutPeriodExpiryDate;

        /// <summary>
        /// OptOutPeriodExpiryDate
        /// </summary>
        public DateTime? OptOutPeriodExpiryDate
        {
            // On a change, raises OptOutRequestReceived so its bindings and its check in
            // IsPropertyValid are re-read against the new expiry; the extended expiry setter below
            // does the same.
            get { return _OptOutPeriodExpiryDate; }
            set { if (Set(() => OptOutPeriodExpiryDate, ref _OptOutPeriodExpiryDate, value)) RaisePropertyChanged(() => OptOutRequestReceived); }
        }

        /// <summary>
        /// OptOutPeriodExpiryDate
        /// </summary>
        public DateTime? OptOutPeriodExtendedExpiryDate
        {
            get { return _OptOutPeriodExtendedExpiryDate; }
            set { if (Set(() => OptOutPeriodExtendedExpiryDate, ref _OptOutPeriodExtendedExpiryDate, value)) RaisePropertyChanged(() => OptOutRequestReceived); }
        }

        /// <summary>
        /// PayPeriodStartDate
        /// </summary>
        public DateTime? PayPeriodStartDate
        {
            get { return _payPeriodStartDate; }
            set { Set(() => PayPeriodStartDate, ref _payPeriodStartDate, value); }
        }

        /// <summary>
        /// PayPeriodEndDate
        /// </summary>
        public DateTime? PayPeriodEndDate
        {
            get { return _payPeriodEndDate; }
            set { Set(() => PayPeriodEndDate, ref _payPeriodEndDate, value); }
        }

        /// <summary>
        /// Opt Out Refund
        /// </summary>
        [MethodValidation]
        public double? OptOutRefund
        {
            get { return _OptOutRefund; }
            set { Set(() => OptOutRefund, ref _OptOutRefund, value); }
        }

        /// <summary>
        /// OptOutRefund From Employer
        /// </summary>
        public bool OptOutRefundFromEmployer
        {
            get { return _OptOutRefundFromEmployer; }
            set
            {
                // Employer and provider refunds exclude each other. Ticking the employer clears
                // the provider flag and pre-fills OptOutRefund from GetRefundAmount; the provider
                // setter then does nothing more because its new value is false. Unticking the
                // employer sets the refund to 0. For example, with Refund null and MaximumRefund
                // 40, ticking the employer gives OptOutRefund 40.
                if (Set(() => OptOutRefundFromEmployer, ref _OptOutRefundFromEmployer, value))
                {
                    if (OptOutRefundFromEmployer)
                    {
                        OptOutRefundFromProvider = false;
                        OptOutRefund = GetRefundAmount();
                    }
                    else
                    {
                        OptOutRefund = 0;
                    }
                    ConfigureOptions();
                }
            }
        }

        /// <summary>
        /// OptOutRefund From Employer Is Enabled
        /// </summary>
        public bool OptOutRefundFromEmployerIsEnabled
        {
            // Enabled only while the wrapper is editable and ConfigureOptions has allowed it. The
            // setter raises the read-only counterpart only when the stored flag changes, not when
            // IsEditable does.
            get { return IsEditable && _OptOutRefundFromEmployerIsEnabled; }
            set { if (Set(() => OptOutRefundFromEmployerIsEnabled, ref _OptOutRefundFromEmployerIsEnabled, value)) RaisePropertyChanged(() => OptOutRefundFromEmployerIsReadOnly); }
        }

        /// <summary>
        /// OptOutRefund From Employer Is Read only
        /// </summary>
        public bool OptOutRefundFromEmployerIsReadOnly => !OptOutRefundFromEmployerIsEnabled;

        /// <summary>
        /// OptOutRefund From Provider
        /// </summary>
        public bool OptOutRefundFromProvider
        {
            get { return _OptOutRefundFromProvider; }
            // Ticking the provider clears the employer flag, whose setter zeroes OptOutRefund and
            // runs ConfigureOptions; this setter then runs ConfigureOptions once more.
            set { if (Set(() => OptOutRefundFromProvider, ref _OptOutRefundFromProvider, value)) { if (OptOutRefundFromProvider) { OptOutRefundFromEmployer = false; } ConfigureOptions(); } }
        }

        /// <summary>
        /// OptOutRefund From Provider Is Enabled
        /// </summary>
        public bool OptOutRefundFromProviderIsEnabled
        {
            // Same gating as the employer flag: the stored value counts only while IsEditable is
            // true.
            get { return IsEditable && _OptOutRefundFromProviderIsEnabled; }
            set { if (Set(() => OptOutRefundFromProviderIsEnabled, ref _OptOutRefundFromProviderIsEnabled, value)) RaisePropertyChanged(() => OptOutRefundFromProviderIsReadOnly); }
        }

        /// <summary>
        /// OptOutRefund From Provider Is Read only
        /// </summary>
        public bool OptOutRefundFromProviderIsReadOnly => !OptOutRefundFromProviderIsEnabled;

        /// <summary>
        /// OptoutRequestReceived
        /// </summary>
        [MethodValidation]
        public DateTime? OptOutRequestReceived
        {
            get { return _OptOutRequestReceived; }
            // A new request date is re-judged against the opt-out window straight away by
            // ConfigureOptions.
            set { if (Set(() => OptOutRequestReceived, ref _OptOutRequestReceived, value)) ConfigureOptions(); }
        }

        /// <summary>
        /// OptOutStatus
        /// </summary>
        public string OptOutStatus
        {
            get { return _OptOutStatus; }
            set { Set(() => OptOutStatus, ref _OptOutStatus, value); }
        }

        /// <summary>
        /// OptOutStatusDescription
        /// </summary>
        public string OptOutStatusDescription
        {
            get { return _OptOutStatusDescription; }
            set { Set(() => OptOutStatusDescription, ref _OptOutStatusDescription, value); }
        }

        /// <summary>
        /// OptOutPeriodCommenced
        /// </summary>
        public string OptOutPeriodCommenced
        {
            get { return _OptOutPeriodCommenced; }
            set { Set(() => OptOutPeriodCommenced, ref _OptOutPeriodCommenced, value); }
        }

        /// <summary>
        /// OptOutReason
        /// </summary>
        public string OptOutReason
        {
            get { return _OptOutReason; }
            set { Set(() => OptOutReason, ref _OptOutReason, value); }
        }

        /// <summary>
        /// Employer Refund
        /// </summary>
        public double? EmployerRefund
        {
            get { return _EmployerRefund; }
            set { Set(() => EmployerRefund, ref _EmployerRefund, value); }
        }

        /// <summary>
        /// Postponement End Selectable Date Start
        /// </summary>
        public DateTime? PostponementEndSelectableDateStart
        {
            get
            {
                // Asked of the postponement service once, from Reference and EnrolmentDate, then
                // cached; later changes to either value do not refresh it. A null result leaves
                // the cache empty, so the next read calls the service again.
                if (!_PostponementEndSelectableDateStart.HasValue)
                    _PostponementEndSelectableDateStart =
                        _aeService.PostponementOperations.GetStartOfNextReferencePeriod(Reference, EnrolmentDate).Data;

                return _PostponementEndSelectableDateStart;
            }
        }

        /// <summary>
        /// Postponement End Selectable Date End
        /// </summary>
        public DateTime? PostponementEndSelectableDateEnd
        {
            get
            {
                // Three calendar months after EnrolmentDate, or null when there is no enrolment
                // date. AddMonths keeps the day of the month but clamps to the last day of a
                // shorter month, so an enrolment on the 31st can end on a 30th.
                return EnrolmentDate?.AddMonths(3);
            }
        }

        /// <summary>
        /// Indicates if the PostponementEnd aligns with a pay reference period
        /// </summary>
        public bool PostponementEndAlignsWithPayReferencePeriod
        {
            get
            {
                // An unset PostponementEnd counts as aligned; otherwise the service is asked on
                // every read, with no caching.
                return PostponementEnd != null ?
                    _aeService.PostponementOperations.PostponementEndAlignsWithPayReferencePeriod(Reference, (DateTime)PostponementEnd).Data :
                    true;
            }
        }

        /// <summary>
        /// Enrolment Date
        /// </summary>
        public DateTime? EnrolmentDate
        {
            get { return _EnrolmentDate; }
            set { Set(() => EnrolmentDate, ref _EnrolmentDate, value); }
        }

        /// <summary>
        /// Postponement End Date
        /// </summary>
        [MethodValidation]
        public DateTime? PostponementEnd
        {
            get { return _PostponementEnd; }
            set { Set(() => PostponementEnd, ref _PostponementEnd, value); }
        }

        /// <summary>
        /// Postponement Reason
        /// </summary>
        public PostponementReason PostponementReason
        {
            get { return _PostponementReason; }
            // A reason change also raises the heading derived from it and the detail text, so both
            // refresh together.
            set { if (Set(() => PostponementReason, ref _PostponementReason, value)) { RaisePropertyChanged(nameof(PostponementReasonHeading)); RaisePropertyChanged(nameof(PostponementReasonDetail)); } }
        }

        /// <summary>
        /// Get's the description of the PostponomentReason Enum selected
        /// </summary>
        public string PostponementReasonHeading
        {
            get
            {
                var returnReason = string.Empty;
                // Any reason other than the three listed gives an empty heading.
                switch (PostponementReason)
                {
                    case PostponementReason.NewStarter:
                        returnReason = "Employee Start Date";
                        break;
                    case PostponementReason.Payspike:
                        returnReason = "Pay Elements";
                        break;
                    case PostponementReason.TurnsTwentyTwo:
                        returnReason = "Employee date of birth:";
                        break;
                }
                return returnReason;
            }
        }

        /// <summary>
        /// Postponement Reason Detail
        /// </summary>
        public string PostponementReasonDetail
        {
            get { return _PostponementReasonDetail; }
            set { Set(() => PostponementReasonDetail, ref _PostponementReasonDetail, value); }
        }

        /// <summary>
        /// Postponement Average Gross
        /// </summary>
        public double? PostponementAverageGross
        {
            get { return _PostponementAverageGross; }
            set { Set(() => PostponementAverageGross, ref _PostponementAverageGross, value); }
        }

        /// <summary>
        /// Postponement Gross Last Period
        /// </summary>
        public double? PostponementLastPeriodGross
        {
            get { return _PostponementLastPeriodGross; }
            set { Set(() => PostponementLastPeriodGross, ref _PostponementLastPeriodGross, value); }
        }

        /// <summary>
        /// Postponement This Period Gross
        /// </summary>
        public double? PostponementThisPeriodGross
        {
            get { return _PostponementThisPeriodGross; }
            set { Set(() => PostponementThisPeriodGross, ref _PostponementThisPeriodGross, value); }
        }

        /// <summary>
        /// Parent
        /// </summary>
        public IClientIdentifier Parent
        {
            get { return _Parent; }
            set { Set(() => Parent, ref _Parent, value); }
        }
        /// <summary>
        /// Pension Employee Contribution
        /// </summary>
        public double? PensionEmployeeContribution
        {
            get { return _PensionEmployeeContribution; }
            set { Set(() => PensionEmployeeContribution, ref _PensionEmployeeContribution, value); }
        }

        /// <summary>
        /// Pension Employer Contribution
        /// </summary>
        public double? PensionEmployerContribution
        {
            get { return _PensionEmployerContribution; }
            set { Set(() => PensionEmployerContribution, ref _PensionEmployerContribution, value); }
        }

        /// <summary>
        /// Gets or sets the pension employee contribution type.
        /// </summary>
        /// <value>The pension employee contribution type.</value>
        public PensionContributionType PensionEmployeeContributionType
        {
            get { return _PensionEmployeeContributionType; }
            set { Set(() => PensionEmployeeContributionType, ref _PensionEmployeeContributionType, value); }
        }

        /// <summary>
        /// Gets or sets the pension employer contribution type.
        /// </summary>
        /// <value>The pension employer contribution type.</value>
        public PensionContributionType PensionEmployerContributionType
        {
            get { return _PensionEmployerContributionType; }
            set { Set(() => PensionEmployerContributionType, ref _PensionEmployerContributionType, value); }
        }

        /// <summary>
        /// Pension Employee Amount
        /// </summary>
        public double? PensionEmployeeAmount
        {
            get { return _PensionEmployeeAmount; }
            set { Set(() => PensionEmployeeAmount, ref _PensionEmployeeAmount, value); }
        }

        /// <summary>
        /// Pension Employer Amount
        /// </summary>
        public double? PensionEmployerAmount
        {
            get { return _PensionEmployerAmount; }
            set { Set(() => PensionEmployerAmount, ref _PensionEmployerAmount, value); }
        }

        /// <summary>
        /// Pension Scheme
        /// </summary>
        [MethodValidation]
        public PensionSchemeDTO PensionScheme
        {
            get { return _PensionScheme; }
            set { Set(() => PensionScheme, ref _PensionScheme, value); }
        }

        /// <summary>
        /// PensionSchemes assigned to the employee selected
        /// </summary>
        public ICollection<PensionSchemeDTO> PensionSchemes => DTO.PensionSchemes;

        /// <summary>
        /// Available PensionSchemes for the employees org
        /// </summary>
        public ICollection<PensionSchemeDTO> AvailablePensionSchemes
        {
            get { return _availablePensionSchemes; }
            set { Set(() => AvailablePensionSchemes, ref _availablePensionSchemes, value); }
        }

        /// <summary>
        /// Pension Total
        /// </summary>
        public virtual double? PensionTotal
        {
            get { return _PensionTotal; }
            set { Set(() => PensionTotal, ref _PensionTotal, value); }
        }

        /// <summary>
        /// Employee reference?
        /// </summary>
        public int Reference
        {
            get { return _Reference; }
            set { Set(() => Reference, ref _Reference, value); }
        }

        /// <summary>
        /// Maximum Refund Amount
        /// </summary>
        public double? MaximumRefund
        {
            get { return _MaximumRefund; }
            set { Set(() => MaximumRefund, ref _MaximumRefund, value); }
        }

        /// <summary>
        /// Refund Amount
        /// </summary>
        public double? Refund
        {
            get { return _Refund; }
            set { Set(() => Refund, ref _Refund, value); }
        }

        /// <summary>
        /// Refund sum of employee and employer contributions
        /// </summary>
        public string RefundView
        {
            get
            {
                double total;

                // Only negative contribution amounts count, by their magnitudes: employee -10 and
                // employer -5 give a total of 15, shown as currency. A non-negative amount adds 0.
                // A null amount also adds 0, because null fails the >= 0 test and null * -1 falls
                // back to 0 through ??.
                total = (PensionEmployeeAmount >= 0 ? 0 : PensionEmployeeAmount * -1 ?? 0) + (PensionEmployerAmount >= 0 ? 0 : PensionEmployerAmount * -1 ?? 0);

                // If both amounts are exactly 0, a zero currency value is shown. Positive or null
                // amounts leave the total at 0 and give an empty string; for example, 10 and 5
                // show nothing, while -10 and 5 show 10.
                if (PensionEmployeeAmount == 0 && PensionEmployerAmount == 0 && total == 0)
                {
                    return String.Format(CONTRIBUTION_VALUE_FORMAT, 0);
                }
                else if (total <= 0)
                {
                    return string.Empty;
                }
                else {
                    return String.Format(CONTRIBUTION_VALUE_FORMAT, total);
                }
            }
        }

        /// <summary>
        /// Employee Surname
        /// </summary>
        public string Surname
        {
            get { return _Surname; }
            set { Set(() => Surname, ref _Surname, value); }
        }

        /// <summary>
        /// Tax code of the employee
        /// </summary>
        public string TaxCode
        {
            get { return _TaxCode; }
            set { Set(() => TaxCode, ref _TaxCode, value); }
        }

        /// <summary>
        /// Employee Title
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { Set(() => Title, ref _Title, value); }
        }

        /// <summary>
        /// Unique identifier of the employee
        /// </summary>
        public IClientIdentifier UID
        {
            get { return _UID; }
            set { Set(() => UID, ref _UID, value); }
        }

        /// <summary>
        /// Works number of the employee.
        /// </summary>
        public string WorksNumber
        {
            get { return _WorksNumber; }
            set { Set(() => WorksNumber, ref _WorksNumber, value); }
        }

        /// <summary>
        /// PensionEmployeeContributionFormatted
        /// </summary>
        public string PensionEmployeeContributionFormatted
        {
            get
            {
                // A negative amount shows as empty. FixedMoney shows the amount as currency; other
                // types show the percentage followed by the amount in brackets, so a contribution
                // of 5 with an amount of 12.5 shows 5% and then 12.5 as currency in brackets. A
                // null amount passes the negative test, and its currency slot formats as empty.
                if (PensionEmployeeAmount < 0)
                    return string.Empty;

                return PensionEmployeeContributionType == PensionContributionType.FixedMoney
                    ? string.Format(CONTRIBUTION_VALUE_FORMAT, PensionEmployeeAmount)
                    : String.Format(CONTRIBUTION_PERCENT_FORMAT, PensionEmployeeContribution,
                        PensionEmployeeAmount);
            }
        }

        /// <summary>
        /// PensionEmployerContributionFormatted
        /// </summary>
        public string PensionEmployerContributionFormatted
        {
            get
            {
                // Same rules as the employee version, applied to the employer contribution, type
                // and amount.
                if (PensionEmployerAmount < 0)
                    return string.Empty;

                return PensionEmployerContributionType == PensionContributionType.FixedMoney
                    ? string.Format(CONTRIBUTION_VALUE_FORMAT, PensionEmployerAmount)
                    : String.Format(CONTRIBUTION_PERCENT_FORMAT, PensionEmployerContribution,
                        PensionEmployerAmount);
            }
        }

        /// <summary>
        /// Configure Options
        /// </summary>
        public void ConfigureOptions()
        {
            // Opt-out options apply only when the employee can leave; otherwise every opt-out
            // choice is disabled and the status texts are cleared. Refund choices that are already
            // ticked are not unticked in that case.
            if (CanLeave)
            {
                // The ending flag becomes available here, but the no-request branch below
                // overrides it with IsEditable.
                OptOutEndingIsEnabled = true;

                if (OptOutRequestReceived != null)
                {
                    // The request counts as late when opting out is not allowed at all, or when it
                    // falls after the current expiry, which is the extended one while OptOutEnding
                    // is set. With a window from day 1 to day 30, a request on day 35 takes this
                    // branch; a null expiry never makes a request late.
                    if (!CanOptOut || (CurrentOptOutPeriodExpiryDate != null && OptOutRequestReceived.Value > CurrentOptOutPeriodExpiryDate.Value))
                    {
                        // Ticked refund choices are cleared through their setters, and each setter
                        // calls ConfigureOptions again before this call continues; the nested call
                        // finds the flag already false and takes this same branch.
                        if (OptOutRefundFromEmployer)
                            OptOutRefundFromEmployer = false;
                        if (OptOutRefundFromProvider)
                            OptOutRefundFromProvider = false;
                        OptOutRefundFromEmployerIsEnabled = false;
                        OptOutRefundFromProviderIsEnabled = false;
                        OptOutRefund = 0;
                        // ApplyArrangement gets its own texts and leaves OptOutPeriodCommenced as
                        // it was; every other status records the window start when it is known.
                        if (AEStatus == AutoEnrolmentStatus.ApplyArrangement)
                        {
                            OptOutStatus = "Cessation";
                            OptOutStatusDescription = "Entitled worker cannot opt out.";
                            OptOutReason = "Worker can leave scheme under pension scheme rules.";
                        }
                        else
                        {
                            OptOutStatus = "Cessation";
                            OptOutStatusDescription = "Notice received after opt out has expired.";
                            if (OptOutPeriodStartDate != null)
                                OptOutPeriodCommenced = OptOutPeriodStartDate.Value.ToShortDateString();
                            OptOutReason = "Jobholder cannot opt out, but can leave scheme under" + "\r\n" +
                                            " pension scheme rules.  A refund has not been created" + "\r\n" +
                                            " automatically on this occasion.";
                        }
                    }
                    else
                    {
                        // A request inside the window, inclusive at both ends, opts the employee
                        // out: with a window from day 1 to day 30, a request on day 10 or on day
                        // 30 matches.
                        if (OptOutPeriodStartDate != null &&
                            CurrentOptOutPeriodExpiryDate != null &&
                            OptOutRequestReceived != null &&
                            OptOutRequestReceived >= OptOutPeriodStartDate &&
                            OptOutRequestReceived <= CurrentOptOutPeriodExpiryDate)
                        {
                            OptOutStatus = "Opted Out";
                            OptOutStatusDescription = "Notice received within opt out period.";
                            if (OptOutPeriodStartDate != null)
                                OptOutPeriodCommenced = OptOutPeriodStartDate.Value.ToShortDateString();
                            OptOutReason = "This employee can be opted out and if applicable, is entitled to a refund.";
                            // Refund choices stay exclusive. With neither ticked, both are
                            // offered; otherwise only the ticked one stays enabled so it can be
                            // unticked.
                            if (!OptOutRefundFromEmployer && !OptOutRefundFromProvider)
                            {
                                OptOutRefundFromEmployerIsEnabled = true;
                                OptOutRefundFromProviderIsEnabled = true;
                            }
                            else if (OptOutRefundFromEmployer && !OptOutRefundFromProvider)
                            {
                                OptOutRefundFromEmployerIsEnabled = true;
                                OptOutRefundFromProviderIsEnabled = false;
                            }
                            else if (!OptOutRefundFromEmployer && OptOutRefundFromProvider)
                            {
                                OptOutRefundFromEmployerIsEnabled = false;
                                OptOutRefundFromProviderIsEnabled = true;
                            }
                        }
                        else
                        {
                            // A request before the window start, or a missing start or expiry,
                            // disables both refund choices but leaves the status texts from any
                            // earlier call in place.
                            OptOutRefundFromEmployerIsEnabled = false;
                            OptOutRefundFromProviderIsEnabled = false;
                        }
                    }
                }
                else
                {
                    // With no request date, the ending flag follows IsEditable and all other
                    // opt-out state is reset to empty.
                    OptOutEndingIsEnabled = IsEditable;
                    OptOutRefundFromEmployerIsEnabled = false;
                    OptOutRefundFromProviderIsEnabled = false;
                    OptOutStatus = String.Empty;
                    OptOutStatusDescription = String.Empty;
                    OptOutPeriodCommenced = String.Empty;
                    OptOutReason = String.Empty;
                }
            }
            else
            {
                OptOutEndingIsEnabled = false;
                OptOutRefundFromEmployerIsEnabled = false;
                OptOutRefundFromProviderIsEnabled = false;
                OptOutStatus = String.Empty;
                OptOutStatusDescription = String.Empty;
                OptOutPeriodCommenced = String.Empty;
                OptOutReason = String.Empty;
            }
        }

        /// <summary>
        /// Get's the Refund Amount
        /// </summary>
        public double GetRefundAmount()
        {
            // Uses Refund when it is positive, else MaximumRefund, else 0. Refund 25 gives 25;
            // Refund 0 or null with MaximumRefund 40 gives 40; both null gives 0.
            double RefundAmount = 0;

            if (Refund != null && Refund.Value > 0)
                RefundAmount = Refund.Value;
            else if (MaximumRefund != null)
                RefundAmount = MaximumRefund.Value;

            return RefundAmount;
        }

        /// <summary>
        /// Gets or sets the mode of the emplooyee wrapper.
        /// </summary>
        /// <value>
        /// The mode.
        /// </value>
        [NonSerialized]
        private static EmployeeModeEnum _mode;
        /// <summary>
        /// Static, so one mode is shared by every EmployeeWrapper in the process. IsPropertyValid
        /// checks it to pick which rules apply, so changing it alters validation for all instances
        /// at once.
        /// </summary>
        public static EmployeeModeEnum Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>Checks if a property on the current DTO is valid.</summary>
        /// <param name="propertyName">The property to check.</param>
        /// <returns>The error message, if any, associated with the property.</returns>
        public override string IsPropertyValid(string propertyName)
        {
            // An empty string means valid. It is also returned for every property while validation
            // is disabled, and for any property not listed below.
            string message = string.Empty;

            if (IsValidationEnabled)
            {
                switch (propertyName)
                {
                    case nameof(PensionScheme):
                        // A missing scheme is an error only while editing in OptIn mode.
                        if (Mode == EmployeeModeEnum.OptIn && IsEditable && PensionScheme == null)
                            message = "Please select a pension scheme.";
                        break;
                    case nameof(OptInRequestReceived):
                        // In OptIn mode while editing, the request date is required and must lie
                        // within the opt-in window set by the constructor, inclusive at both ends;
                        // a bound left null is not checked.
                        if (Mode == EmployeeModeEnum.OptIn && IsEditable)
                        {
                            if (!OptInRequestReceived.HasValue)
                                message = "Request received date is required.";
                            else if (this.OptInPeriodStartDate.HasValue && OptInRequestReceived.Value < this.OptInPeriodStartDate.Value)
                            {
                                message = "The date entered is outside the range for the opt-in notice. You must enter a date within the relevant period.";
                            }
                            else if (this.OptInPeriodEndDate.HasValue && OptInRequestReceived.Value > this.OptInPeriodEndDate.Value)
                            {
                                message = "The date entered is outside the range for the opt-in notice. You must enter a date within the relevant period.";
                            }
                        }
                        break;
                    case nameof(OptOutRefund):
                        // Only an amount above MaximumRefund fails, and nothing is checked when
                        // either value is null. The rule applies in OptOut mode whether or not the
                        // wrapper is editable.
                        if (Mode == EmployeeModeEnum.OptOut)
                        {
                            if (OptOutRefund != null && MaximumRefund != null && OptOutRefund > MaximumRefund)
                            {
                                message =
                                    "The refund amount entered cannot exceed the total contributions paid.";
                            }
                        }
                        break;
                    case nameof(OptOutRequestReceived):
                        if (Mode == EmployeeModeEnum.OptOut)
                        {
                            if (!OptOutRequestReceived.HasValue)
                                message = "Request received date is required.";
                            else
                            {
                                // The date rules are skipped when AEType is None. If a request is
                                // both before the window start and after the expiry for the listed
                                // statuses, the later warning text replaces the earlier message.
                                if (AEType != JobHolderStatus.None)
                                {
                                    if (OptOutPeriodStartDate != null && OptOutRequestReceived != null &&
                                        OptOutRequestReceived < OptOutPeriodStartDate)
                                    {
                                        message = "Opt out date entered is before employee’s enrolment date.\r\n" +
                                                  "The employee can’t opt out of the pension scheme before they’ve been enrolled";
                                    }
                                    // The expiry check uses the current expiry, which is the
                                    // extended one while OptOutEnding is set, and applies only to
                                    // the three listed AEStatus values.
                                    if (CurrentOptOutPeriodExpiryDate != null && OptOutRequestReceived != null && OptOutRequestReceived > CurrentOptOutPeriodExpiryDate &&
                                        (AEStatus == AutoEnrolmentStatus.DeferOrApplyArrangement ||
                                         AEStatus == AutoEnrolmentStatus.AutomaticEnrolment ||
                                         AEStatus == AutoEnrolmentStatus.DeferAndApplyArrangement))
                                    {
                                        message =
                                                "WARNING:The opt-out period has expired therefore the employee is no longer entitled to a refund and will leave the scheme without a refund of contribution already paid.";
                                    }
                                }
                            }
                        }
                        break;
                    case nameof(PostponementEnd):
                        if (Mode == EmployeeModeEnum.Postpone)
                        {
                            // Checks run in order and the first match wins: before the start of
                            // the next reference period; more than three months after enrolment;
                            // equal to the DTO's stored date while already Postponed; then not
                            // aligned with the pay reference period. All of them are skipped when
                            // either selectable bound is null, and reading the bounds or the
                            // alignment may call the postponement service.
                            if (!PostponementEnd.HasValue)
                                message = "Please enter a postponement to date.";
                            else
                            {
                                if (PostponementEndSelectableDateStart != null && PostponementEndSelectableDateEnd != null)
                                {
                                    if (PostponementEnd < PostponementEndSelectableDateStart)
                                        message = "The postponement to date entered is within the same tax period as the employee’s enrolment date. Enter a date on or after the start of the next tax period.";
                                    else if (PostponementEnd > PostponementEndSelectableDateEnd)
                                        message = "You can only postpone for a maximum of three months from the employee’s automatic enrolment date.";
                                    else if (PostponementEnd == DTO.PostponementEnd && AEStatus == AutoEnrolmentStatus.Postponed)
                                        message = "The employee is already postponed to the date entered. Please enter a new Postponement to date.";
                                    else if (!PostponementEndAlignsWithPayReferencePeriod)
                                        message = "WARNING:The postponement to date should be the first day of the tax period. This ensures that the pension contribution calculates for the next full pay period.";
                                }
                            }
                        }
                        break;
                }
            }

            return message;
        }
    }
}
