/*
 * Wraps a CombinedEmployeeAbsenceDto for data binding. The constructor copies every public
 * property of the DTO into this instance by reflection, then flags whether a generic employee
 * error is present. CanImport and GenericErrorMessage are computed from the copied
 * ValidationResults. HasGenericError and IsSelected raise PropertyChanged through SetProperty when
 * their values change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using FluentValidation;
using FluentValidation.Results;
using QuaviTia.Payroll.Absence.Presentation.Dto;

namespace QuaviTia.Payroll.UI.Import.Wrappers
{
    public class ImportAbsenceWrapper : CombinedEmployeeAbsenceDto, INotifyPropertyChanged
    {
        private static readonly string GenericEmployeeErrorProperty = "Payroll Employee";
        private bool _isSelected;
        private bool _hasGenericError;

        public event PropertyChangedEventHandler PropertyChanged;

        public ImportAbsenceWrapper(CombinedEmployeeAbsenceDto absence)
        {
            // Each public property value of the DTO type is read from the source and assigned to
            // this instance. Reference values such as ValidationResults are therefore shared with
            // the source, not cloned.
            var props = typeof(CombinedEmployeeAbsenceDto).GetProperties();
            foreach (var t in props)
            {
                var val = t.GetValue(absence, null);
                t.SetValue(this, val, null);
            }
            // A generic error is one held under "Payroll Employee", the name the absence checks
            // give an error not tied to one field; a null ValidationResults or Errors gives false.
            HasGenericError = ValidationResults?.Errors?.FirstOrDefault(e => e.PropertyName == GenericEmployeeErrorProperty) != null;
        }

        public bool HasGenericError
        {
            get { return _hasGenericError; }
            set { SetProperty(ref _hasGenericError, value); }
        }

        public bool CanImport
        {
            get
            {
                // Import is allowed when there are no errors or every error is only a warning; for
                // example, one Warning plus one Error gives false. This value raises no change
                // notification.
                return ValidationResults?.Errors == null || ValidationResults.Errors.Count == 0 ||
                       ValidationResults.Errors.All(x => x.Severity == Severity.Warning);
            }
        }

        public string GenericErrorMessage
        {
            get
            {
                // Returns the message of the first generic error; with no generic error it returns
                // an empty string rather than null.
                return HasGenericError ? ValidationResults.Errors.FirstOrDefault(e => e.PropertyName == GenericEmployeeErrorProperty)?.ErrorMessage : string.Empty;
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Setting an equal value stores nothing and raises no event; the return value tells
            // the caller whether a change was made.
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
