/*
 * Lets the user edit a provider's groups and payment sources on copies, and writes the result back
 * to the provider only on save. Initialise must get a ProviderWrapper, which Load reads into the
 * name, capability flags and cloned observable collections that the view binds to. Typed entries
 * are checked for duplicates before the Add commands append new items, and selected items can be
 * deleted. Every cloned or new item gets a callback that refreshes the delete command and a
 * validator for its own value. OnSave merges the working collections into the provider's
 * collections by Id, calls the provider's Save and then requests close.
 */
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces.DTOs;
using AE.UI.Wrappers;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Input;

using UK.Payroll.Common.Theme;
using Druid.MVVM.WPF.Validation;
using INavigationService = Druid.MVVM.WPF.Services.INavigationService;

namespace AE.UI.ViewModels
{
    public class GroupsAndPaymentSourceEditorViewModel : PersistingViewModel
    {
        private IDialogService _dialogService;
        private ProviderWrapper _provider;
        private Uri _portalUri;
        private bool _supportsPaymentSources;
        private bool _supportsGroups;
        /// <summary>
        /// Starts empty and is replaced only when the provider supports groups and has a non-null
        /// list, so bindings and IsValid always have a collection to read.
        /// </summary>
        private ObservableCollection<PaymentGroupWrapper> _groups = new ObservableCollection<PaymentGroupWrapper>();
        private ObservableCollection<SelectableObject<string>> _paymentSources = new ObservableCollection<SelectableObject<string>>();
        private string _providerName = string.Empty;
        private string _currentGroupEntry = string.Empty;
        private string _currentPaymentSourceEntry = string.Empty;
        private ICommand _addGroupCommand;
        private ICommand _addPaymentSourceCommand;
        private ICommand _deletePaymentSourcesCommand;
        private ICommand _deleteGroupsCommand;

        public GroupsAndPaymentSourceEditorViewModel(IDialogService ds, INavigationService ns) : base(ns)
        {
            this._dialogService = ds;
            HeaderText = ResourceHelper.GetString(@"ModuleName");

            // Builds a sample provider only for the designer; at run time _provider stays null
            // until Initialise.
            if (GalaSoft.MvvmLight.ViewModelBase.IsInDesignModeStatic)
            {
                _provider = new ProviderWrapper(new Autoenrolment.AppServices.Interfaces.DTOs.ProviderDTO() { Name = "NEST Test" });
                Load(_provider);
            }
        }

        #region ViewModelBase / PersistingViewModel overrides

        /// <summary>
        /// Throws ArgumentException for any argument other than a ProviderWrapper; Load runs before
        /// base initialisation, so the working copies exist by the time the base class handles the
        /// view.
        /// </summary>
        public override void Initialise<A>(Druid.MVVM.WPF.View.IView view, A args)
        {
            // We only need the Provider argument

            if (!(args is ProviderWrapper))
                throw new ArgumentException(@"Expected ProviderWrapper as argument", @"args");

            _provider = args as ProviderWrapper;

            Load(_provider);

            base.Initialise(view, args);

            base.EnableValidation(false);
        }

        /// <summary>
        /// The case strings must match the property names, so renaming either entry property
        /// quietly turns its validation off; any other name returns an empty string, meaning valid.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            string validationInfo = string.Empty;
            switch (propertyName)
            {
                case "CurrentGroupEntry":
                    validationInfo = ValidateGroupEntry(CurrentGroupEntry);
                    break;
                case "CurrentPaymentSourceEntry":
                    validationInfo = ValidatePaymentSourceEntry(CurrentPaymentSourceEntry);
                    break;
            }
            return validationInfo;
        }

        public override bool IsValid
        {
            get
            {
                // Uses the _Internal validators because the public ones raise PropertyChanged for
                // IsValid, which this getter would otherwise set off on itself; empty collections
                // count as valid.
                bool isValid = (ValidateGroupEntry_Internal(CurrentGroupEntry).Length == 0) &&
                    (ValidatePaymentSourceEntry_Internal(CurrentPaymentSourceEntry).Length == 0) &&
                    (Groups.Count(g => !g.IsValid) == 0) &&
                    (PaymentSources.Count(ps => !ps.IsValid) == 0);

                if (!isValid)
                {
                    // Set only on failure and never cleared here, so the text from an earlier
                    // failure stays in place after the errors are fixed.
                    GeneralValidationFailureText = "There are validation errors. You must resolve them before you can save.";
                }

                return isValid;
            }
            set
            {
                base.IsValid = value;
            }
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            // Clearing the pending entries means a half-typed duplicate no longer makes IsValid
            // false while the base closing logic runs.
            CurrentGroupEntry = string.Empty;
            CurrentPaymentSourceEntry = string.Empty;

            base.OnClosing(closingAction);
        }

        #endregion

        #region UI Bindings

        public ProviderWrapper Provider
        {
            get
            {
                return _provider;
            }
        }

        public ObservableCollection<PaymentGroupWrapper> Groups
        {
            get
            {
                return _groups;
            }
            set
            {
                Set(()=>Groups, ref _groups, value);
            }
        }

        public ObservableCollection<SelectableObject<string>> PaymentSources
        {
            get
            {
                return _paymentSources;
            }
            set
            {
                Set(()=>PaymentSources, ref _paymentSources, value);
            }
        }

        // because this class houses only the Provider we need these getters to access the Provider properties
        public string ProviderName
        {
            get
            {
                return _providerName;
            }
            private set
            {
                Set(() => ProviderName, ref _providerName, value);
            }
        }

        public Uri PortalUri
        {
            get
            {
                // Reads the provider rather than _portalUri, so it needs _provider to be set by
                // Initialise or by design mode first.
                return _provider.Uri;
            }
            private set
            {
                Set(() => PortalUri, ref _portalUri, value);
            }
        }

        public bool SupportsGroups
        {
            get
            {
                return _supportsGroups;
            }
            private set
            {
                Set(() => SupportsGroups, ref _supportsGroups, value);
            }
        }

        public bool SupportsPaymentSources
        {
            get
            {
                return _supportsPaymentSources;
            }
            private set
            {
                Set(() => SupportsPaymentSources, ref _supportsPaymentSources, value);
            }
        }

        public string Heading
        {
            get
            {
                // For example, "NEST Test" with payment sources gives "NEST Test groups and
                // payment sources". This has no setter, so Load raises its change notification
                // itself.
                return string.Format("{0} groups{1}", ProviderName, SupportsPaymentSources ? @" and payment sources" : string.Empty);
            }
        }

        public string PromptText
        {
            get
            {
                return string.Format("Log-in at {0} and create your groups{1}, then replicate that information here.", ProviderName, SupportsPaymentSources ? @" and payment sources" : string.Empty);
            }
        }

        /// <summary>
        /// Validated through IsPropertyValid, which switches on this property's name.
        /// </summary>
        [MethodValidation]
        public string CurrentGroupEntry
        {
            get 
            { 
                return _currentGroupEntry; 
            }

            set
            {
                Set(() => CurrentGroupEntry, ref _currentGroupEntry, value);
            }
        }

        [MethodValidation]
        public string CurrentPaymentSourceEntry
        {
            get
            {
                return _currentPaymentSourceEntry;
            }

            set
            {
                Set(() => CurrentPaymentSourceEntry, ref _currentPaymentSourceEntry, value);
            }
        }

        public int GroupMaxLength
        {
            get
            {
                // Only exposed to the view; neither validator checks length.
                return 40;
            }
        }
        public int PaymentSourceMaxLength
        {
            get
            {
                return 40;
            }
        }

        public ICommand AddGroupCommand
        {
            get
            {
                // Created once and cached, because the item callbacks cast this same instance to
                // RelayCommand to raise CanExecuteChanged on the command the view is bound to.
                return _addGroupCommand ?? (_addGroupCommand = new RelayCommand(AddGroup, CanAddGroup));
            }
        }

        public string StepGuidePrompt
        {
            get
            {
                return "To save your changes, click Save. To cancel and return to the data review window, click Cancel.";
            }
        }

        public ICommand AddPaymentSourceCommand
        {
            get
            {
                return _addPaymentSourceCommand ?? (_addPaymentSourceCommand = new RelayCommand(AddPaymentSource, CanAddPaymentSource));
            }
        }

        public ICommand DeleteGroupsCommand
        {
            get
            {
                return _deleteGroupsCommand ?? (_deleteGroupsCommand = new RelayCommand(DeleteGroups, CanDeleteGroups));
            }
        }

        public ICommand DeletePaymentSourcesCommand
        {
            get
            {
                return _deletePaymentSourcesCommand ?? (_deletePaymentSourcesCommand = new RelayCommand(DeletePaymentSources, CanDeletePaymentSources));
            }
        }

        #endregion

        #region ICommand implementations

        protected override void OnSave()
        {
            // Provider collections for features it does not support are left untouched.
            // SaveObjects reads the destination collection, so Groups is expected to be non-null
            // here, although Load allows null.
            if (SupportsGroups)
            {
                SaveObjects(Groups, _provider.Groups);
            }

            if (SupportsPaymentSources)
            {
                SaveObjects(PaymentSources, _provider.PaymentSources);
            }

            _provider.Save();

            // The close callback does nothing with its result.
            OnRequestClose(result => { });
        }

        #endregion

        #region HelpId

        public int HelpId
        {
            get
            {
                return ResourceHelper.GetInt32("WebHelp.AutoEnrolment.ImportExport.EditGroups");
            }
        }

        #endregion

        #region Validation / Business Rules

        /// <summary>
        /// Privately implemented, so we can call this without the SideEffects
        /// </summary>
        private string ValidateGroupEntry_Internal(string group)
        {
            string validationText = string.Empty;

            // An empty entry is never an error, so a blank box does not block saving. Only the
            // entry is trimmed: " Staff " matches an existing "Staff", but "Staff " in the list
            // would not match "Staff".
            if ((group.Length>0) && (Groups.Where(g => g.Value == group.Trim()).Any()))
            {
                validationText = string.Format("{0} already exists.", group);
            }

            return validationText;
        }

        private string ValidateGroupEntry(string group)
        {
            string validationText = ValidateGroupEntry_Internal(group);

            // Update the IsValid state. Also note that by doing this we can get away with not specifically validating every group and payment source on the common save event.
            RaisePropertyChanged(()=>IsValid);

            return validationText;
        }

        /// <summary>
        /// Validates an item already in the list. The item is excluded by reference, so two items
        /// both holding "A" each report a duplicate. Unlike the payment source version, it does not
        /// raise IsValid.
        /// </summary>
        private string ValidateGroupEntry(SelectableObject<string> group)
        {
            string validationText = string.Empty;

            if (group.Value.Length == 0)
            {
                validationText = "Cannot be blank";
            }
            else if (Groups.Where(g => (g != group) && (g.Value == group.Value.Trim())).Any())
            {
                validationText = string.Format("{0} already exists.", group.Value);
            }
            return validationText;
        }

        /// <summary>
        /// Privately implemented to call this without the SideEffects
        /// </summary>
        private string ValidatePaymentSourceEntry_Internal(string paymentSource)
        {
            string validationText = string.Empty;

            // Both sides are trimmed here, so "Bank " and "Bank" are treated as duplicates.
            if ((paymentSource.Length>0) && (PaymentSources.Where(ps=>ps.Value.Trim() == paymentSource.Trim()).Any()))
            {
                validationText = string.Format("\'{0}\' already exists.", paymentSource);
            }

            return validationText;
        }

        private string ValidatePaymentSourceEntry(string paymentSource)
        {
            string validationText = ValidatePaymentSourceEntry_Internal(paymentSource);

            RaisePropertyChanged(()=>IsValid);

            return validationText;
        }

        private string ValidatePaymentSourceEntry(SelectableObject<string> paymentSource)
        {
            string validationText = string.Empty;

            if (paymentSource.Value.Length == 0)
            {
                validationText = "Cannot be blank";
            }
            else if (PaymentSources.Where(ps=>(ps != paymentSource) && (ps.Value.Trim() == paymentSource.Value.Trim())).Any())
            {
                validationText = string.Format("\'{0}\' already exists.", paymentSource.Value);
            }
            // Raised so that the save state follows edits made to existing payment sources.
            RaisePropertyChanged(()=>IsValid);

            return validationText;
        }
                
        #endregion

        #region Event members / Helper members

        /// <summary>
        /// The flags are set before the collections because the clone branches read SupportsGroups
        /// and SupportsPaymentSources. Items are cloned so that edits do not reach the provider
        /// until OnSave.
        /// </summary>
        private void Load(ProviderWrapper provider)
        {
            ProviderName = provider.Name;
            PortalUri = provider.Uri;
            SupportsGroups = provider.SupportsGroups;
            SupportsPaymentSources = provider.SupportsPaymentSources;

            if (SupportsGroups)
            {
                if (provider.Groups != null)
                {
                    Groups = new ObservableCollection<PaymentGroupWrapper>(provider.Groups.Select(g => CloneGroup(g)));
                }
            }

            if (SupportsPaymentSources)
            {
                if (provider.PaymentSources != null)
                {
                    PaymentSources = new ObservableCollection<SelectableObject<string>>(provider.PaymentSources.Select(ps => ClonePaymentSource(ps)));
                }
            }
            // Heading and PromptText are computed from ProviderName and SupportsPaymentSources, so
            // their notifications have to be raised here.
            RaisePropertyChanged(()=>Heading);
            RaisePropertyChanged(()=>PromptText);
        }

        private PaymentGroupWrapper CreateNewGroup(string value)
        {
            // The callback ignores its argument and only refreshes whether the delete command can
            // run.
            return new PaymentGroupWrapper(value, s => ((RelayCommand)DeleteGroupsCommand).RaiseCanExecuteChanged(), ValidateGroupEntry);
        }

        private PaymentGroupWrapper CloneGroup(SelectableObject<string> obj)
        {
            // Keeps the original Id so that SaveObjects can match this copy back to the provider's
            // item.
            return new PaymentGroupWrapper(obj.Id, obj.Value, s => ((RelayCommand)DeleteGroupsCommand).RaiseCanExecuteChanged(), ValidateGroupEntry);
        }

        private SelectableObject<string> CreateNewPaymentSource(string value)
        {
            return new SelectableObject<string>(value, s => ((RelayCommand)DeletePaymentSourcesCommand).RaiseCanExecuteChanged(), ValidatePaymentSourceEntry,true);
        }

        private SelectableObject<string> ClonePaymentSource(SelectableObject<string> obj)
        {
            return new SelectableObject<string>(obj.Id, obj.Value, s => ((RelayCommand)DeletePaymentSourcesCommand).RaiseCanExecuteChanged(), ValidatePaymentSourceEntry, true);
        }

        /// <summary>
        /// Merges by Id. For example, if dest holds ids 1,2,3 and source holds 2,3,4 with 3 edited,
        /// item 1 is removed, the source instance for 4 is added to dest itself, and 3's Value is
        /// copied onto dest's item 3.
        /// </summary>
        private void SaveObjects<T>(ObservableCollection<T> source, ObservableCollection<T> dest) where T : SelectableObject<string>
        {
            // identify the ids which have been removed
            var removedObjectIds = from p in dest select p.Id;
            // ToList takes a snapshot of the removed ids before dest is changed below, because the
            // query is evaluated lazily over dest.
            removedObjectIds = removedObjectIds.Except(from p in source select p.Id).ToList();

            // identify the ids which have been added
            var newObjectIds = from p in source select p.Id;
            newObjectIds = newObjectIds.Except(from p in dest select p.Id);

            // identity the objects which have changed
            var changedObjects = from p in source where p.IsChanged == true select p;

            // remove those which have been removed

            for (int i = 0; i < removedObjectIds.Count(); ++i)
            {
                // First returns the first match if ids are duplicated, and throws if there is
                // none.
                T removedObject = (from p in dest where p.Id == removedObjectIds.ElementAt(i) select p).First();

                dest.Remove(removedObject);
            }

            // add all new objects
            foreach (var newEntryID in newObjectIds)
            {
                T addObject = (from p in source where p.Id == newEntryID select p).First();
                addObject.Neuter(); // this has to be done on the added object because the source object will get changed anyway
                // The added item is the same instance as the one in source, not a copy.
                dest.Add(addObject);
            }

            // update those which have been changed
            foreach (var changed in changedObjects)
            {
                T updateObject = (from p in dest where p.Id == changed.Id select p).First();
                updateObject.Value = changed.Value;
            }

        }

        #endregion

        #region UI Logic

        private bool CanAddGroup()
        {
            // Calls the validator that has side effects, so each CanExecute query also raises
            // IsValid. An empty entry is rejected here even though validation accepts it.
            return SupportsGroups && (ValidateGroupEntry(CurrentGroupEntry).Length == 0) && (CurrentGroupEntry.Length > 0);
        }

        private void AddGroup()
        {
            // Adds the text untrimmed; clearing the entry afterwards resets the input box and its
            // validation.
            PaymentGroupWrapper newGroup = CreateNewGroup(CurrentGroupEntry);
            this.Groups.Add(newGroup);
            CurrentGroupEntry = string.Empty;
        }

        private bool CanAddPaymentSource()
        {
            return SupportsPaymentSources && (ValidatePaymentSourceEntry(CurrentPaymentSourceEntry).Length == 0) && (CurrentPaymentSourceEntry.Length > 0);
        }

        private void AddPaymentSource()
        {
            PaymentSources.Add(CreateNewPaymentSource(CurrentPaymentSourceEntry));
            CurrentPaymentSourceEntry = string.Empty;
        }

        private bool CanDeleteGroups()
        {
            // Kept current by the item callbacks, which raise CanExecuteChanged when an item's
            // state changes.
            return Groups.Count(g=>g.IsSelected) > 0;
        }

        private void DeleteGroups()
        {
            // ToList takes a snapshot of the selection first, because removing items from the
            // collection while the Where query is enumerating it would throw.
            Groups.Where(g => g.IsSelected).ToList().ForEach(g => Groups.Remove(g));

            RaisePropertyChanged(()=>Groups);

            // Validation runs again because removing an item can clear a duplicate conflict on the
            // items that remain.
            Validate(false);
        }

        private bool CanDeletePaymentSources()
        {
            return PaymentSources.Count(g => g.IsSelected) > 0;
        }

        private void DeletePaymentSources()
        {
            // The same snapshot-then-remove pattern as DeleteGroups.
            PaymentSources.Where(ps => ps.IsSelected).ToList().ForEach(ps => PaymentSources.Remove(ps));

            RaisePropertyChanged(()=>PaymentSources);

            Validate(false);
        }

        #endregion

    }
}
