using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Common.Wrappers
{
    /// <summary>
    /// An employee row of the import screens: the payroll and cached copies of the employee with
    /// their comparison and validation, copied in at construction, and whether the row is selected.
    /// </summary>
    public class CombinedEmployeeWrapper : CombinedEmployeeDto, INotifyPropertyChanged
    {
        private bool _isSelected;

        public CombinedEmployeeWrapper(CombinedEmployeeDto employee)
        {
            foreach (PropertyInfo propertyInfo in typeof(CombinedEmployeeDto).GetProperties())
            {
                propertyInfo.SetValue(this, propertyInfo.GetValue(employee, null), null);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }
            storage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
