using GalaSoft.MvvmLight;

namespace DataServices.UI.Wrappers
{
    /// <summary>One additional data item of an export row (a provider's own field), edited in the grid.</summary>
    public class AdditionalItemWrapper : ObservableObject
    {
        private object _value;

        public AdditionalItemWrapper(string key, object value)
        {
            Key = key;
            _value = value;
        }

        public string Key { get; }

        public object Value
        {
            get => _value;
            set => Set(() => Value, ref _value, value);
        }
    }
}
