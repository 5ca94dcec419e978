using System;
using System.Runtime.CompilerServices;
using Prism.Mvvm;

namespace QuaviTia.Payroll.UI.Common.Wrappers
{
    /// <summary>
    /// A bindable wrapper that knows whether it has been changed since it was last reset: a value
    /// set through SetProperty makes it dirty; Reset makes its current values the unchanged state.
    /// </summary>
    public abstract class StatefulObject : BindableBase
    {
        private bool _isDirty;

        public bool IsDirty
        {
            get => _isDirty;
            set => base.SetProperty(ref _isDirty, value);
        }

        /// <summary>Takes the current values as the unchanged state.</summary>
        public void Reset()
        {
            IsDirty = false;
        }

        protected override bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (!base.SetProperty(ref storage, value, propertyName))
            {
                return false;
            }

            IsDirty = true;
            return true;
        }

        protected override bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
        {
            if (!base.SetProperty(ref storage, value, onChanged, propertyName))
            {
                return false;
            }

            IsDirty = true;
            return true;
        }
    }
}
