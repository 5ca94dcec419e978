using FluentValidation;
using QuaviTia.Payroll.Employees.HR.Presentation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
namespace QuaviTia.Payroll.UI.Employees.HR.Wrappers
{
    public class ImportAbsenceWrapper : CombinedEmployeeAbsenceDto, INotifyPropertyChanged
    {
        private bool _isSelected;
        private bool _hasGenericError;

        public event PropertyChangedEventHandler PropertyChanged;

        public ImportAbsenceWrapper(CombinedEmployeeAbsenceDto absence)
        {
            // Copies every public property of the base DTO from the given record onto this
            // wrapper. Each property needs a setter, or SetValue throws.
            foreach (PropertyInfo propertyInfo in typeof(CombinedEmployeeAbsenceDto).GetProperties())
            {
                var val = propertyInfo.GetValue(absence, null);
                propertyInfo.SetValue(this, val, null);
            }
            // Runs after the copy so it reads the copied ValidationResults. It is true when any
            // error is held under "Payroll Employee", the name the absence checks give an error
            // not tied to one field, and false when the results or their error list are null.
            HasGenericError = ValidationResults?.Errors?.FirstOrDefault(e => e.PropertyName == "Payroll Employee") != null;
        }
        public bool HasGenericError
        {
            get => _hasGenericError;
            set => SetProperty(ref _hasGenericError, value);
        }
        /// <summary>
        /// True when there are no errors, or no results, or every error is a warning.
        /// </summary>
        public bool CanImport => (ValidationResults?.Errors?.Count ?? 0) > 0 ? (ValidationResults.Errors.All(x => x.Severity == Severity.Warning)) : true;

        public string GenericErrorMessage
        {
            get
            {
                if (!HasGenericError)
                {
                    return string.Empty;
                }
                // Takes the first error in the list. Returns null if the list is empty.
                var genericError = ValidationResults.Errors.FirstOrDefault();
                return genericError?.ErrorMessage;
            }
            
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        /// <summary>
        /// Raises PropertyChanged only when the value differs, and returns whether it did.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }
    }
}
