/*
 * Wraps a provider record for a WPF view: it exposes the provider's details, derives feature
 * switches from the provider's supported-feature list, and converts its logo into a bitmap the
 * view can show. When an export-operations service is supplied, Initialise loads pending and
 * processed exports and rebuilds groups, tax-period flags, payment sources and the two send
 * options from the record's additional data items. Save writes these back to the service as
 * key/value pairs under the same keys, so a save followed by a later Initialise restores the same
 * state.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SDK.API.Interfaces;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using AECommon.Wrappers;
using Druid.MVVM.WPF.Wrappers;
using Druid.MVVM.WPF.View;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Windows;

namespace AE.UI.Wrappers
{
    public class ProviderWrapper : WrapperBase<ProviderDTO>
    {
        /// <summary>
        /// Each feature ID is looked up in DTO.SupportedFeatures. The joiner-pack,
        /// email-confirmation and tax-period IDs also serve as keys in the additional data items
        /// that Save writes and Initialise reads.
        /// </summary>
        public const string PAYMENT_SOURCE_FEATURE_ID = "PaymentSource";
        public const string GROUP_FEATURE_ID = "Group";
        public const string PROVIDER_SENDS_JOINER_PACKS_FEATURE_ID = "ProviderSendsJoinerPacks";
        public const string PROVIDER_SENDS_EMAIL_CONFIRMATION_FEATURE_ID = "FulfilmentByEmail";
        public const string TAX_PERIOD_FEATURE_ID = "MapToTaxPeriod";
        public const string PROVIDER_REQUIRES_GROUP_PAYMENT_DATES = "GroupPaymentDates";
        public const string NOW_EXPORT = "NOW";

        private IExportOperations _eo;
        private IEnumerable<EmployeeExportResultGroup> _historicalExports;
        private IEnumerable<EmployeeExportResultGroup> _exportsToConfirm;
        /// <summary>
        /// Key for one additional data item per payment group; the provider record can hold several
        /// items with this key.
        /// </summary>
        private const string GROUP_KEY = "grp";
        private bool _isSelected;
        private const string PAYMENT_SOURCE_KEY = "ps";
        private BitmapSource _logo;
        private bool _sendEmailConfirmation;
        private bool _sendJoinerPacks;
        /// <summary>
        /// Starts empty, so a wrapper built without the service, or not yet initialised, exposes an
        /// empty list rather than null.
        /// </summary>
        private ObservableCollection<PaymentGroupWrapper> _groups = new ObservableCollection<PaymentGroupWrapper>();
        private ObservableCollection<SelectableObject<string>> _paymentSources = new ObservableCollection<SelectableObject<string>>();

        /// <summary>
        /// Leaves _eo null, so Initialise loads no exports or settings and Save writes nothing.
        /// </summary>
        public ProviderWrapper(ProviderDTO provider) : base(provider)
        {
        }

        public ProviderWrapper(ProviderDTO provider, IExportOperations eo = null)
            : base(provider)
        {
            _eo = eo;
        }

        public override void Initialise(IView view)
        {
            // Groups are rebuilt before tax periods because InitialiseTaxablePeriods marks entries
            // in _groups. The wrapper's own state is in place before the base initialisation runs.
            if (_eo != null)
            {
                InitialiseExports();
                InitialiseGroups();
                InitialiseTaxablePeriods();
                InitialisePaymentSources();
                InitialiseJoinerPacks();
                InitialiseEmailConfirmations();
            }

            base.Initialise(view);
        }

        public IClientIdentifier UID
        {
            get
            {
                return DTO.UID;
            }
        }

        public String Name
        {
            get
            {
                return DTO.Name;
            }
        }

        public Uri UploadUri
        {
            get
            {
                return DTO.UploadUrl;
            }
        }

        public Uri Uri
        {
            get
            {
                return DTO.WebSiteUrl;
            }
        }

        public Boolean IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                Set(() => this.IsSelected, ref _isSelected, value);
            }
        }

        public BitmapSource Logo
        {
            get
            {
                // Converts the logo once and caches it in _logo, so later reads reuse the same
                // BitmapSource. A null DTO or logo returns null and is retried on the next read.
                if (_logo == null && DTO != null && DTO.Logo != null)
                    _logo = Imaging.CreateBitmapSourceFromHBitmap(DTO.Logo.GetHbitmap(),
                        IntPtr.Zero,
                        System.Windows.Int32Rect.Empty,
                        BitmapSizeOptions.FromWidthAndHeight(DTO.Logo.Width, DTO.Logo.Height));

                return _logo;
            }
        }

        public Boolean UseFolderSelection
        {
            get
            {
                // A null feature list yields false before the flag is read.
                return DTO.SupportedFeatures != null && DTO.SupportsImportFileNameIdentification;
            }
        }

        public Boolean SupportsPaymentSources
        {
            get
            {
                // These checks all return false when the provider lists no features. Contains is
                // an exact string match, so "paymentsource" would not enable the payment-source
                // feature.
                return DTO.SupportedFeatures != null && DTO.SupportedFeatures.Contains(PAYMENT_SOURCE_FEATURE_ID);
            }
        }

        public Boolean SupportsGroups
        {
            get
            {
                return DTO.SupportedFeatures != null && DTO.SupportedFeatures.Contains(GROUP_FEATURE_ID);
            }
        }

        public Boolean SupportsTaxPeriods
        {
            get
            {
                return DTO.SupportedFeatures != null && DTO.SupportedFeatures.Contains(TAX_PERIOD_FEATURE_ID);
            }
        }

        public Boolean IsNowPensionExport
        {
            get
            {
                return DTO.SupportedFeatures != null && DTO.SupportedFeatures.Contains(NOW_EXPORT);
            }
        }

        public Boolean RequiresPaymentDates
        {
            get
            {
                return DTO.SupportedFeatures != null && DTO.SupportedFeatures.Contains(PROVIDER_REQUIRES_GROUP_PAYMENT_DATES);
            }
        }

        public Boolean SupportsSendingJoinerPacks
        {
            get
            {
                return DTO.SupportedFeatures != null && DTO.SupportedFeatures.Contains(PROVIDER_SENDS_JOINER_PACKS_FEATURE_ID);
            }
        }

        public Boolean SupportsSendingEmailConfirmations
        {
            get
            {
                return DTO.SupportedFeatures != null && DTO.SupportedFeatures.Contains(PROVIDER_SENDS_EMAIL_CONFIRMATION_FEATURE_ID);
            }
        }

        public Boolean SendEmailConfirmations
        {
            get { return _sendEmailConfirmation; }
            set { Set(() => this.SendEmailConfirmations, ref _sendEmailConfirmation, value); }
        }

        public Boolean SendJoinerPacks
        {
            get { return _sendJoinerPacks; }
            set { Set(() => this.SendJoinerPacks, ref _sendJoinerPacks, value); }
        }

        public bool HasOptions
        {
            get
            {
                // True if either send option applies to this provider, whether or not it is
                // switched on.
                return SupportsSendingEmailConfirmations || SupportsSendingJoinerPacks;
            }
        }

        public IEnumerable<EmployeeExportResultGroup> HistoricalExports
        {
            get
            {
                return _historicalExports;
            }

            private set
            {
                Set(() => this.HistoricalExports, ref _historicalExports, value);
            }
        }

        public IEnumerable<EmployeeExportResultGroup> ExportsToConfirm
        {
            get
            {
                return _exportsToConfirm;
            }

            private set
            {
                Set(() => this.ExportsToConfirm, ref _exportsToConfirm, value);
            }
        }

        /// <summary>
        /// Puts results that share a GroupId into one group, with that group's results as Files,
        /// and sorts the groups newest first by CreatedDate. Results with GroupIds A, A, B give two
        /// groups, the first holding two files. ToArray runs the query once, so later counts do not
        /// regroup.
        /// </summary>
        private IEnumerable<EmployeeExportResultGroup> GroupResults(IEnumerable<EmployeeExportResultWrapper> results)
        {
            return (from r in results
                    group r by r.GroupId into grouping
                    select new EmployeeExportResultGroup()
                    {
                        Files = from g in grouping
                                select g

                    } into g
                    orderby g.CreatedDate descending
                    select g).ToArray();
        }

        public Int32 ExportsToConfirmCount
        {
            get
            {
                // A null list, which is the state before Initialise has loaded any pending
                // exports, counts as zero.
                if (_exportsToConfirm != null)
                    return _exportsToConfirm.Count();

                return 0;
            }
        }

        public Boolean HasExportsToConfirm
        {
            get
            {
                return ExportsToConfirmCount > 0;
            }
        }

        public Boolean HasHistory
        {
            get
            {
                return HistoricalExports != null && HistoricalExports.Count() > 0;
            }
        }

        public ObservableCollection<PaymentGroupWrapper> Groups
        {
            get
            {
                return _groups;
            }
        }

        public ObservableCollection<SelectableObject<String>> PaymentSources
        {
            get
            {
                return _paymentSources;
            }
        }

        protected override void Save(ProviderDTO dto)
        {
            if (_eo != null)
            {
                // Each entry becomes one additional data item, and keys may repeat.
                List<KeyValuePair<String, String>> extraFields = new List<KeyValuePair<string, string>>();

                if (SupportsGroups && _groups != null)
                {
                    // Writes one group key per group. Suppose groups W1 and M1 exist and only W1
                    // maps to a tax period: the list gets grp=W1, grp=M1 and then
                    // MapToTaxPeriod=W1.
                    extraFields.AddRange(from g in this.Groups
                                         select new KeyValuePair<String, String>(GROUP_KEY, g.Value));

                    if (SupportsTaxPeriods)
                    {
                        // Only groups whose flag is set to true are written. Groups whose flag is
                        // null or false are left out, and InitialiseTaxablePeriods then leaves
                        // them unmarked when reading back.
                        var groups = from g in this.Groups
                                     where g.MapPayFrequencyToTaxPeriod.HasValue && g.MapPayFrequencyToTaxPeriod.Value
                                     select g.Value;

                        if (groups != null && groups.Any())
                        {
                            extraFields.AddRange(from g in groups
                                                 select new KeyValuePair<String, String>(TAX_PERIOD_FEATURE_ID, g));
                        }
                    }
                }

                // Writes one item for every payment source in the list. The selection state of
                // each entry is not consulted.
                if (SupportsPaymentSources && _paymentSources != null)
                    extraFields.AddRange(from ps in this.PaymentSources
                                         select new KeyValuePair<string, string>(PAYMENT_SOURCE_KEY, ps.Value));

                // Both options are written even if the provider lacks the feature.
                // Boolean.ToString gives "True" or "False", which GetBoolSetting parses back.
                extraFields.Add(new KeyValuePair<string, string>(PROVIDER_SENDS_JOINER_PACKS_FEATURE_ID, this.SendJoinerPacks.ToString()));
                extraFields.Add(new KeyValuePair<string, string>(PROVIDER_SENDS_EMAIL_CONFIRMATION_FEATURE_ID, this.SendEmailConfirmations.ToString()));

                // The item list built above, together with the record, is handed to the service as
                // a Modify operation.
                _eo.UpdateAdditionalDataItems(SDK.API.Interfaces.CommandOperation.Modify, dto, extraFields);
            }
        }

        public string ExportsToConfirmText
        {
            get
            {
                return HasExportsToConfirm ? "Confirm previous" : "No exports to confirm";
            }
        }

        public string ViewHistoryButtonText
        {
            get
            {
                return HasHistory ? "View historic" : "No history to view";
            }
        }

        public string ExportFolder 
        {
            get
            {
                return DTO.ExportFolderPath;
            }
        }

        /// <summary>
        /// Reads the first additional data item whose key matches. A missing or empty value returns
        /// defaultValue. Boolean.TryParse ignores case, so "true" gives true. A value it cannot
        /// parse sets result to false rather than keeping the default.
        /// </summary>
        private Boolean GetBoolSetting(String settingName, Boolean defaultValue = false)
        {
            Boolean result = defaultValue;
            String value = (from a in DTO.AdditionalDataItems
                            where a.Key == settingName
                            select a.Value).FirstOrDefault();

            if (!String.IsNullOrEmpty(value))
                Boolean.TryParse(value, out result);

            return result;
        }

        private void InitialiseEmailConfirmations()
        {
            // The field is written directly, bypassing the property setter. Providers without the
            // feature always end up false.
            this._sendEmailConfirmation = false;

            if (SupportsSendingEmailConfirmations)
                this._sendEmailConfirmation = GetBoolSetting(PROVIDER_SENDS_EMAIL_CONFIRMATION_FEATURE_ID);
        }

        private void InitialiseJoinerPacks()
        {
            this._sendJoinerPacks = false;

            if (SupportsSendingJoinerPacks)
                this._sendJoinerPacks = GetBoolSetting(PROVIDER_SENDS_JOINER_PACKS_FEATURE_ID, true);
        }

        private void InitialisePaymentSources()
        {
            if (SupportsPaymentSources)
            {
                // Creates one entry per "ps" item, in stored order. The collection instance is
                // replaced rather than refilled.
                _paymentSources = new ObservableCollection<SelectableObject<string>>(
                    from a in DTO.AdditionalDataItems
                    where a.Key == PAYMENT_SOURCE_KEY
                    select a.Value into ps
                    select new SelectableObject<string>(ps));
            }
            else
            {
                _paymentSources = new ObservableCollection<SelectableObject<string>>();
            }
        }

        private void InitialiseGroups()
        {
            if (SupportsGroups)
            {
                // One wrapper per "grp" item. Duplicate values produce duplicate groups.
                _groups = new ObservableCollection<PaymentGroupWrapper>(
                    from a in DTO.AdditionalDataItems
                    where a.Key == GROUP_KEY
                    select a.Value into @group
                    select new PaymentGroupWrapper(@group));
            }
            else
            {
                _groups = new ObservableCollection<PaymentGroupWrapper>();
            }
        }

        private void InitialiseTaxablePeriods()
        {
            if (SupportsTaxPeriods)
            {
                // Deferred query that is re-run for each group in the loop below.
                var periods = from a in DTO.AdditionalDataItems
                              where a.Key == TAX_PERIOD_FEATURE_ID
                              select a.Value;

                foreach (var group in _groups)
                {
                    // Marks a group when its value appears among the MapToTaxPeriod items. For
                    // example, items grp=W1 and MapToTaxPeriod=W1 mark W1. Groups with no match
                    // keep the flag they were created with.
                    if (periods.FirstOrDefault(a => a == group.Value) != null)
                        group.MapPayFrequencyToTaxPeriod = true;
                }
            }
        }

        private void InitialiseExports()
        {
            // Pending exports become ExportsToConfirm and processed ones become HistoricalExports.
            // When the service returns null, the matching property keeps its previous value.
            IEmployeeExportResult exports = _eo.GetPendingExports(CommandOperation.Modify, DTO);
            if (exports != null)
                ExportsToConfirm = GroupResults(WrapperFactory.WrapObjects<EmployeeExportResultWrapper, ExportDTO>(exports.Data));

            IEmployeeExportResult historicResults = _eo.GetProcessedExports(CommandOperation.Modify, DTO);
            if (historicResults != null)
                HistoricalExports = GroupResults(WrapperFactory.WrapObjects<EmployeeExportResultWrapper, ExportDTO>(historicResults.Data)); ;
        }
    }
}
