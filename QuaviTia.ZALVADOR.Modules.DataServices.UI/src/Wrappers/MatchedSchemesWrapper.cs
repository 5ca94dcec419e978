/*
 * Wraps a payroll pension entry together with the data-services schemes matched to it, and decides
 * whether the match is complete. Validity depends on the child schemes: every child must be valid,
 * and when there is more than one match, at least one must be chosen for sync. The child
 * collection is observed so that a child's SelectedForSync change re-raises IsValid, and reading
 * IsValid refreshes DefaultGroupSelected. That property drives the message returned by
 * IsPropertyValid.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Validation;
using Common.UI.Helpers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.ComponentModel;
using System.Linq;

namespace DataServices.UI.Wrappers
{
    public class MatchedSchemesWrapper : PensionSchemeWrapper<DataServicesPensionSchemeDTO>
    {
        #region Constructor

        public MatchedSchemesWrapper(DataServicesPensionSchemeDTO dto, string description) : base(dto) 
        {
            PayrollPensionDesciption = description;
        }

        /// <summary>
        /// The supplied collection is wrapped in a new monitor through the property setter, so the
        /// change handler is attached. Provider comes from the first match, or is empty when there
        /// are none. Validation is switched on only after this state exists.
        /// </summary>
        public MatchedSchemesWrapper(DataServicesPensionSchemeDTO dto, ObjectCollectionMonitor<DataServicesPensionSchemeWrapper> matchedSchemes, string description) : this(dto, description)
        {
            MatchedSchemes = new ObjectCollectionMonitor<DataServicesPensionSchemeWrapper>(matchedSchemes);
            Provider = MatchedScheme != null?MatchedScheme.Provider:string.Empty;
            EnableValidation(true);
        }

        #endregion Constructor

        #region Properties
        public string PayrollPensionDesciption { get; set; }

        private ObjectCollectionMonitor<DataServicesPensionSchemeWrapper> _matchedSchemes = new ObjectCollectionMonitor<DataServicesPensionSchemeWrapper>();
        public ObjectCollectionMonitor<DataServicesPensionSchemeWrapper> MatchedSchemes
        {
            get { return _matchedSchemes; }
            set
            {
                // The handler is detached from the old collection before the swap and attached to
                // whatever is current afterwards. Assigning the same instance therefore still
                // leaves exactly one subscription.
                if (_matchedSchemes != null)
                {
                    _matchedSchemes.PropertyChangedEvent -= childItem_PropertyChanged;
                }

                if (Set(() => MatchedSchemes, ref _matchedSchemes, value))
                {
                    // The initial group state counts a scheme that is either selected or selected
                    // for sync.
                    DefaultGroupSelected = value.Any(scheme => scheme.IsSelected || scheme.SelectedForSync);
                }

                if (_matchedSchemes != null)
                {
                    _matchedSchemes.PropertyChangedEvent += childItem_PropertyChanged;
                }
            }
        }

        public DataServicesPensionSchemeWrapper MatchedScheme
        {
            get { return MatchedSchemes.FirstOrDefault(); }
        }

        /// <summary>
        /// Only DefaultGroupSelected carries a message. It is reported when no default group is
        /// chosen; every other property is treated as valid.
        /// </summary>
        public override string IsPropertyValid(string propertyName) 
        {
            if (propertyName == "DefaultGroupSelected" && !DefaultGroupSelected) {
                return UK.Payroll.Common.Theme.ResourceHelper.GetString("SyncNoMatchesMadeText");
            }
            return string.Empty;
        }

        private bool _defaultGroupSelected; 
        [MethodValidation] 
        public bool DefaultGroupSelected
        {
            get { return _defaultGroupSelected; }
            set
            {
                // Setting this raises IsValid, and AreChildrenValid assigns it, so reading IsValid
                // can itself raise a further IsValid notification when the computed value changes.
                if (Set(() => DefaultGroupSelected, ref _defaultGroupSelected, value))
                {
                    RaisePropertyChanged(() => IsValid);
                }
            }
        }

        private void childItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only SelectedForSync changes on a child trigger revalidation; other child property
            // changes are ignored here.
            if (e.PropertyName == "SelectedForSync")
            {
                RaisePropertyChanged(() => IsValid);
            }
        }

        private bool AreChildrenValid
        {
            get
            {
                // Logic: IF there are Matched Schemes
                //          IF THERE IS MORE THAN ONE MATCHED SCHEME
                //          THe DefaultGroup is selected.
                //        AND All the Matches are Valid.
                DefaultGroupSelected = MatchedSchemes == null || MatchedSchemes.Count <= 1
                    || MatchedSchemes.Any(a => a.SelectedForSync);
                // Example: three matches, all valid, none selected for sync gives false. With a
                // single valid match the result is true regardless of sync selection.
                return
                    MatchedSchemes.All(a => a.IsValid)
                    && DefaultGroupSelected;
            }
        }

        /// <summary>
        /// Validity is always computed on read; assigned values are discarded.
        /// </summary>
        public override bool IsValid { get { return AreChildrenValid; } set { } }
        
        #endregion Properties
    }
}
