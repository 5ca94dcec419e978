/*
 * Wraps a CombinedEmployeeDto as a bindable row: the constructor copies the values of
 * CombinedEmployeeDto's public properties onto this instance by reflection, then derives
 * HasGenericError from the copied validation results. Read-only properties summarise those results
 * (whether the row can be updated, whether Info messages exist, the joined error text) and report
 * whether the cached employee holds bank, personal or email details. IsSelected and
 * HasGenericError raise PropertyChanged only when their value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using FluentValidation;
using FluentValidation.Results;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.Wrappers
{
    public class UpdatedEmployeeWrapper : CombinedEmployeeDto, INotifyPropertyChanged
    {
        /// <summary>
        /// Name under which a validation error not tied to one field is held; HasGenericError and
        /// GenericErrorMessage both match on it.
        /// </summary>
        private static readonly string GenericEmployeeErrorProperty = "Payroll Employee";
        private bool _isSelected;
        private bool _hasGenericError; 

        public UpdatedEmployeeWrapper(CombinedEmployeeDto emp)
        {
            foreach (PropertyInfo propertyInfo in typeof(CombinedEmployeeDto).GetProperties())
            {
                var val = propertyInfo.GetValue(emp, null);
                propertyInfo.SetValue(this, val, null);
            }
            // Must follow the copy so it reads the copied ValidationResults; false when the
            // results or their error list are null, and the null check keeps Equals from being
            // called on a null name.
            HasGenericError = ValidationResults?.Errors?.FirstOrDefault(e => e.PropertyName != null && e.PropertyName.Equals(GenericEmployeeErrorProperty)) != null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// These getters dereference CacheEmployee without a check, so it must be set before they
        /// are read.
        /// </summary>
        public bool CacheBankDetailsUpdated => CacheEmployee.BankAccounts?.Any() ?? false;
        public bool CacheBankDetailsNotUpdated => !CacheBankDetailsUpdated;
        /// <summary>
        /// True unless surname, forename and title are all null and there are no telephone numbers
        /// or addresses; an employee with only a new address gives true.
        /// </summary>
        public bool CachePersonalDetailsUpdated =>
            !(CacheEmployee.Surname is null &&
            CacheEmployee.Forename is null &&
            CacheEmployee.Title is null &&
            !(CacheEmployee.TelephoneNumbers?.Any() ?? false) &&
            !(CacheEmployee.Addresses?.Any() ?? false));
        public bool CacheEmailUpdated => CacheEmployee.EmailAddresses?.Any() ?? false;

        /// <summary>
        /// An Info-severity error makes this false, since only warnings are allowed through.
        /// </summary>
        public bool CanUpdate => (ValidationResults?.Errors?.Count ?? 0) > 0 ? (ValidationResults.Errors.All(x => x.Severity == Severity.Warning)) : true;

        public bool IsInfo => ValidationResults?.Errors?.Any(x => x.Severity == Severity.Info) ?? false;
        /// <summary>
        /// FluentValidation joins every message with CRLF here.
        /// </summary>
        public string Errors => ValidationResults!=null && ValidationResults.Errors != null ? ValidationResults.ToString("\r\n") : null;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
        public bool HasGenericError
        {
            get => _hasGenericError;
            set => SetProperty(ref _hasGenericError, value);
        }
        public bool IsModified { get; set; }
        public string GenericErrorMessage
        {
            get
            {
                if (!HasGenericError)
                {
                    return string.Empty;
                }
                // Uses the same match as the constructor, so the message shown belongs to the
                // error that set HasGenericError.
                var genericError = ValidationResults.Errors.FirstOrDefault(e => e.PropertyName != null && e.PropertyName.Equals(GenericEmployeeErrorProperty));
                return genericError?.ErrorMessage;
            }
        }


        #region Setters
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

        /// <summary>
        /// onChanged runs after the value is stored and before PropertyChanged, so listeners see
        /// its side effects.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }
            storage = value;
            onChanged?.Invoke();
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
        #endregion Setters
    }
}
