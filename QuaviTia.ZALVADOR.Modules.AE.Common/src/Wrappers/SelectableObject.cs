/*
 * Generic view-model item carrying a value, a selection flag, an id, and optional callbacks for
 * selection changes and value validation. The value given at construction is remembered so
 * IsChanged can tell whether it was edited, and AllowDeselect can block unselecting. Neuter
 * detaches both callbacks.
 */
using Druid.MVVM.WPF.Validation;
using System;
using Druid.MVVM.WPF.ViewModel;

namespace AECommon.Wrappers
{
    public class SelectableObject<T> : ViewModelBase
    {
        private T _value;
        private Action<SelectableObject<T>> _selectionChangedAction;
        private Func<SelectableObject<T>, string> _validationFunc;

        /// <summary>
        /// Delegates with a fresh Guid as the id.
        /// </summary>
        public SelectableObject(T value, Action<SelectableObject<T>> selectionChangedAction = null, Func<SelectableObject<T>, string> validationFunc = null, bool allowDeselect = true) : this(Guid.NewGuid(), value, selectionChangedAction, validationFunc, allowDeselect)
        {

            _allowDeselect = allowDeselect;
        }
        private bool _allowDeselect = true;
        private T _originalValue;

        public SelectableObject(Guid id, T value, Action<SelectableObject<T>> selectionChangedAction = null, Func<SelectableObject<T>, string> validationFunc = null, bool allowDeselect = true)
        {
            _allowDeselect = allowDeselect;
            _id = id;
            _value = value;
            _originalValue = value;

            _selectionChangedAction = selectionChangedAction;
            _validationFunc = validationFunc;

            EnableValidation(false);
        }

        public bool AllowDeselect
        {
            get { return _allowDeselect; }
            set { Set(() => AllowDeselect, ref _allowDeselect, value); }
        }

        public Guid Id { get { return _id; } }

        [MethodValidation]
        public T Value
        {
            get { return _value; }
            set
            {
                Set(() => Value, ref _value, value);
            }
        }

        /// <summary>
        /// Uses the current value's Equals against the constructor value, so Value must not be null
        /// when this is read.
        /// </summary>
        public bool IsChanged
        {
            get { return !Value.Equals(_originalValue); }
        }

        private Guid _id;

        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // With AllowDeselect off, setting false is dropped before Set is reached; the
                // callback runs only when Set reports a change, e.g. selecting an already selected
                // item does not call it.
                if ((value || _allowDeselect) && Set(() => IsSelected, ref _isSelected, value))
                {
                    OnSelectionChanged();
                }
            }
        }

        private void OnSelectionChanged()
        {
            if (_selectionChangedAction != null)
            {
                _selectionChangedAction(this);
            }
        }

        public override string IsPropertyValid(string propertyName)
        {
            var result = string.Empty;

            if (propertyName == "Value" && _validationFunc != null)
            {
                result = _validationFunc(this);
            }

            // IsValid follows the latest call, so validating any property other than Value sets it
            // back to true.
            IsValid = result.Length == 0;
            return result;
        }

        /// <summary>
        /// After this, selection changes call nothing and Value always validates.
        /// </summary>
        public void Neuter()
        {
            _selectionChangedAction = null;
            _validationFunc = null;
        }
    }
}
