using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using PensionProviders.AppServices.Interfaces;

namespace DataServices.UI.Wrappers
{
    /// <summary>The values a provider accepts for one of its additional data items (one header), edited as a list.</summary>
    public class ProviderAdditionalDataItemGroupWrapper : ObservableObject
    {
        public ProviderAdditionalDataItemGroupWrapper(string provider, string providerFriendlyName, HeaderDTO header)
        {
            Provider = provider;
            ProviderFriendlyName = providerFriendlyName;
            Header = header;
            AdditionalDataItems = new ObservableCollection<ProviderAdditionalDataItemWrapper>();
        }

        public string Provider { get; }

        public string ProviderFriendlyName { get; }

        public HeaderDTO Header { get; }

        /// <summary>The item's name, the key its values are stored under.</summary>
        public string Name => Header.Name;

        public string FriendlyName => string.IsNullOrEmpty(Header.FriendlyName) ? Header.Name : Header.FriendlyName;

        public ObservableCollection<ProviderAdditionalDataItemWrapper> AdditionalDataItems { get; }
    }
}
