/*
 * Lets the user edit the additional data items that a pension provider needs for export, grouped
 * by header. Initialise must run first: it takes the provider and headers from its arguments, asks
 * the export operations for each header's items, and wraps them into groups that the view binds
 * to. OnSave flattens every group's items back into name and value pairs and sends them in one
 * update call. It closes the dialog only when validation succeeds and shows an error message
 * otherwise. The text properties read the provider's friendly name from the stored arguments.
 */
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using PensionProviders.AppServices.Interfaces;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using UK.Payroll.Common.Theme;
using DataServices.UI.Helpers;

namespace DataServices.UI.ViewModels.Export
{
    public class ExportAdditionalDataItemsEditorViewModel : PersistingViewModel
    {
        readonly IAppServiceProviders _pdxService;
        readonly IAppServiceAE _aeService;

        readonly IViewProvider _viewProvider;
        readonly IViewModelLocator _viewModelLocator;
        readonly IDialogService _dialogService;
        /// <summary>
        /// Built in Initialise from the view passed in, so it stays null until Initialise has run.
        /// </summary>
        SingleWindowNavigationService _localNavigationService;

        /// <summary>
        /// Holds the provider and headers given to Initialise; OnSave and the text properties read
        /// it, so they rely on Initialise having run first.
        /// </summary>
        ExportAdditionalDataItemsEditorArguments _arguments;

        public ExportAdditionalDataItemsEditorViewModel(INavigationService ns, IAppServiceProviders pdx, IAppServiceAE ae, IViewProvider vp, IViewModelLocator vml, IDialogService ds) : base(ns)
        {
            _pdxService = pdx;
            _aeService = ae;
            _viewModelLocator = vml;
            _viewProvider = vp;
            _dialogService = ds;

            // Assigned through the property so the backing field exists before Initialise adds
            // groups to it directly.
            AdditionalDataItemGroups = new ObjectCollectionMonitor<ProviderAdditionalDataItemGroupWrapper>();
        }

        #region IDialogHost

        public override void Initialise<A>(IView view, A args)
        {

            _localNavigationService = new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator);

            if (!(args is ExportAdditionalDataItemsEditorArguments))
            {
                throw new ArgumentException("Expected ExportAdditionalDataEditorArguments as argument", "args");
            }

            // Clearing first means a repeated Initialise rebuilds the groups instead of appending
            // a second copy of them.
            AdditionalDataItemGroups.Clear();

            _arguments = args as ExportAdditionalDataItemsEditorArguments;

            foreach (var header in _arguments.Headers)
            {
                var group = new ProviderAdditionalDataItemGroupWrapper(_arguments.Provider.name, _arguments.Provider.friendlyName, header);

                // One service fetch per header, keyed by the provider name and that header's name:
                // three headers mean three calls.
                var additionalDataItems = _pdxService.ExportOperations.GetAdditionalDataItems(_arguments.Provider.name, header.Name);

                foreach (var item in additionalDataItems.Data)
                {
                    group.AdditionalDataItems.Add(new ProviderAdditionalDataItemWrapper(item));
                }

                _additionalDataItemGroups.Add(group);
            }

            base.Initialise(view, args);
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            base.OnClosing(closingAction);
        }

        protected override void OnSave()
        {

            // Each item becomes a pair keyed by its group's name, so a group with two items gives
            // two pairs with the same key; the list keeps both, in group then item order.
            List<KeyValuePair<string, string>> additionalDataItemsParameters = new List<KeyValuePair<string, string>>();
            foreach (var group in AdditionalDataItemGroups)
            {
                foreach (var data in group.AdditionalDataItems)
                {
                    var additionalDataItemParameter = new KeyValuePair<string, string>(group.Name, data.Value);
                    additionalDataItemsParameters.Add(additionalDataItemParameter);
                }
            }

            try
            {
                // The update is keyed by the lower-cased provider name, and only its validation
                // result decides whether the dialog closes.
                if (_pdxService.ExportOperations.UpdateAdditionalDataItems(_arguments.Provider.name.ToLower(), additionalDataItemsParameters)
                    .Validation.Succeeded)
                {
                    // The close callback passed here does nothing.
                    OnRequestClose(result => { });
                }
                else
                {
                    // A failed validation leaves the dialog open with its edits, so the user can
                    // try saving again.
                    _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), String.Format("There was a problem adding your new data."), MessageBoxButton.OK));
                }
            }
            catch (Exception ex)
            {
                // Any exception from the update is caught and its text is put into the message, so
                // it does not propagate and the dialog stays open.
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), String.Format("There was a problem adding your new data, {0}", ex), MessageBoxButton.OK));
            }
        }

        #endregion
        
        #region Properties

        public ObservableCollection<ProviderAdditionalDataItemGroupWrapper> _additionalDataItemGroups;
        public ObservableCollection<ProviderAdditionalDataItemGroupWrapper> AdditionalDataItemGroups
        {
            get
            {
                // Recreated if the property was set to null, so the getter never returns null.
                if (_additionalDataItemGroups == null)
                {
                    _additionalDataItemGroups = new ObjectCollectionMonitor<ProviderAdditionalDataItemGroupWrapper>();
                }
                return _additionalDataItemGroups;
            }
            set
            {
                Set(() => AdditionalDataItemGroups, ref _additionalDataItemGroups, value);
            }
        }

        ViewModelBase _selectedItem;

        public ViewModelBase SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                Set(() => SelectedItem, ref _selectedItem, value);
            }
        }

        public string HeadingText
        {
            get
            {
                // Reading this before Initialise throws, because _arguments is still null; the
                // same holds for the two description properties.
                return string.Format(ResourceHelper.GetString("AdditionalDataItemsEditorHeaderText"), _arguments.Provider.friendlyName);
            }
        }

        public string DescriptionText
        {
            get
            {
                return string.Format(ResourceHelper.GetString("AdditionalDataItemsEditorDescriptionText"), _arguments.Provider.friendlyName);
            }
        }

        public string DescriptionBoldText
        {
            get
            {
                return string.Format(ResourceHelper.GetString("AdditionalDataItemsEditorDescriptionBoldText"), _arguments.Provider.friendlyName);
            }
        }

        public int HelpId
        {
            get
            {
                return HelpIds.ExportAdditionalDataItemsEditor;
            }
        }

        #endregion

    }
}
