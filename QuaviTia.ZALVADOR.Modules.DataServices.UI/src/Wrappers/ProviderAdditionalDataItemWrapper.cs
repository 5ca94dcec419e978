using GalaSoft.MvvmLight;

namespace DataServices.UI.Wrappers
{
    /// <summary>One value a provider accepts for an additional data item.</summary>
    public class ProviderAdditionalDataItemWrapper : ObservableObject
    {
        private string _value;

        public ProviderAdditionalDataItemWrapper(string value)
        {
            _value = value;
        }

        public string Value
        {
            get => _value;
            set => Set(() => Value, ref _value, value);
        }
    }
}
