using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Linq;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;

namespace Druid.MVVM.WPF.ViewModel
{
    /// <summary>
    /// Base of the view models: property change notification (MVVM Light), the life cycle the
    /// navigation services drive (Initialise, ViewHasLoaded, OnClosing, OnClosed), and validation of
    /// the properties marked [MethodValidation] through IsPropertyValid, reported through
    /// IDataErrorInfo. Validation is off until EnableValidation is called; errors are recorded as
    /// validated properties change or when Validate runs.
    /// </summary>
    public class ViewModelBase : GalaSoft.MvvmLight.ViewModelBase, IViewModel, IDataErrorInfo
    {
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();
        private readonly string[] _validatedProperties;
        private bool _isValid = true;
        private bool _isBusy;
        private bool _isProcessing;
        private bool _validating;

        public ViewModelBase()
        {
            _validatedProperties = MethodValidationAttribute.GetValidatedProperties(GetType());
            PropertyChanged += OnOwnPropertyChanged;
        }

        public ViewModelBase(INavigationService navigationService) : this()
        {
            NavigationService = navigationService;
        }

        #region life cycle

        protected INavigationService NavigationService { get; set; }

        public IView View { get; protected set; }

        public bool IsInitialised { get; protected set; }

        /// <summary>The arguments the view model was last initialised with.</summary>
        protected object _arguments;

        public virtual void Initialise(IView view)
        {
            View = view;
            IsInitialised = true;
            OnInitialised(new InitialisedEventArgs(view, _arguments));
        }

        public virtual void Initialise<A>(IView view, A args)
        {
            _arguments = args;
            Initialise(view);
        }

        protected virtual void OnInitialised(InitialisedEventArgs e)
        {
        }

        /// <summary>Whether the view has loaded (and not closed since).</summary>
        public bool IsViewLoaded { get; private set; }

        public virtual void ViewHasLoaded(IView view)
        {
            if (View == null)
            {
                View = view;
            }
            IsViewLoaded = true;
            OnViewLoaded(new ViewLoadedEventArgs(view));
        }

        protected virtual void OnViewLoaded(ViewLoadedEventArgs e)
        {
        }

        public virtual void ViewActivated(IView view)
        {
            OnViewActivated();
        }

        protected virtual void OnViewActivated()
        {
        }

        public virtual void CheckViewCanBeShown(Action<bool> resultAction)
        {
            resultAction?.Invoke(true);
        }

        public virtual void OnClosing(Action<bool> closingAction)
        {
            closingAction?.Invoke(true);
        }

        /// <summary>
        /// Whether the view model keeps its message registrations when its view closes; by
        /// default closing unregisters it from its messenger.
        /// </summary>
        public bool PersistMessageListeners { get; set; }

        public virtual void OnClosed()
        {
            if (!PersistMessageListeners)
            {
                MessengerInstance.Unregister(this);
            }
            IsViewLoaded = false;
            IsInitialised = false;
        }

        /// <summary>Whether the view model's window shows in the taskbar.</summary>
        public bool ShowInTaskbar { get; set; }

        /// <summary>The worker that view models load and save on in the background.</summary>
        protected readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };

        /// <summary>Starts the background worker (busy until stopped).</summary>
        protected void StartBackgroundWorker(object argument)
        {
            IsBusy = true;
            _backgroundWorker.RunWorkerAsync(argument);
        }

        /// <summary>Marks the background work as finished; with cancel a running worker is asked to stop.</summary>
        protected void StopBackgroundWorker(bool cancel = false)
        {
            if (cancel && _backgroundWorker.IsBusy)
            {
                _backgroundWorker.CancelAsync();
            }
            IsBusy = false;
        }

        /// <summary>Raises PropertyChanged for the named property.</summary>
        public void RaisePropertyChangedEvent(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        /// <summary>Asks the view to close; the result says whether it closed.</summary>
        protected virtual void OnRequestClose(Action<bool> closeResult = null)
        {
            if (View != null)
            {
                View.TryClose(closeResult);
            }
            else
            {
                closeResult?.Invoke(false);
            }
        }

        /// <summary>Asks the view to close (OnRequestClose), for callers outside the view model too.</summary>
        public Action<Action<bool>> RequestCloseAction => OnRequestClose;

        /// <summary>The outermost view that holds this view model's view.</summary>
        public IView GetParentView()
        {
            return View?.GetParentView();
        }

        /// <summary>Shows the view model T through the navigation service, owned by this view model's view.</summary>
        protected void ShowViewModel<T>(bool isModal = false, bool sticky = false) where T : class, IViewModel
        {
            NavigationService.ShowViewModel<T>(GetParentView(), isModal, sticky);
        }

        protected void ShowViewModel<T, A>(A args, bool isModal = false, bool sticky = false) where T : class, IViewModel
        {
            NavigationService.ShowViewModel<T, A>(args, GetParentView(), isModal, sticky);
        }

        /// <summary>Raises PropertyChanged for every property.</summary>
        public void RaiseAllPropertyChanged()
        {
            RaisePropertyChanged(string.Empty);
        }

        private string _headerText;
        private string _generalValidationFailureText;

        /// <summary>The text shown in the view's header.</summary>
        public virtual string HeaderText
        {
            get => _headerText;
            set => Set(nameof(HeaderText), ref _headerText, value);
        }

        public virtual bool IsBusy
        {
            get => _isBusy;
            set => Set(nameof(IsBusy), ref _isBusy, value);
        }

        public virtual bool IsProcessing
        {
            get => _isProcessing;
            set => Set(nameof(IsProcessing), ref _isProcessing, value);
        }

        #endregion

        #region validation

        public bool IsValidationEnabled { get; private set; }

        /// <summary>Whether a property change is being validated now.</summary>
        public bool IsValidating => _validating;

        public virtual bool IsValid
        {
            get => _isValid;
            set
            {
                if (_isValid != value)
                {
                    _isValid = value;
                    RaisePropertyChanged(nameof(IsValid));
                }
            }
        }

        /// <summary>The message shown for the view model as a whole when it is not valid.</summary>
        public virtual string GeneralValidationFailureText
        {
            get => _generalValidationFailureText;
            protected set => Set(nameof(GeneralValidationFailureText), ref _generalValidationFailureText, value);
        }

        /// <summary>
        /// The message for an invalid value of the property, or an empty string when it is valid. The
        /// base checks the property's data-annotation attributes ([Required], [Range], ...).
        /// </summary>
        public virtual string IsPropertyValid(string propertyName)
        {
            var property = string.IsNullOrEmpty(propertyName) ? null : GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (property == null || !property.CanRead || property.GetIndexParameters().Length > 0)
            {
                return string.Empty;
            }
            var results = new List<ValidationResult>();
            var context = new ValidationContext(this) { MemberName = propertyName };
            Validator.TryValidateProperty(property.GetValue(this), context, results);
            return results.Select(r => r.ErrorMessage).FirstOrDefault(m => !string.IsNullOrEmpty(m)) ?? string.Empty;
        }

        /// <summary>Switches validation on; with validateNow every validated property is checked at once.</summary>
        public void EnableValidation(bool validateNow = false)
        {
            IsValidationEnabled = true;
            if (validateNow)
            {
                IsValid = Validate(true);
            }
        }

        /// <summary>Switches validation off; with clearErrors the recorded errors go and the view model counts as valid.</summary>
        public void DisableValidation(bool clearErrors = false)
        {
            IsValidationEnabled = false;
            if (clearErrors)
            {
                var cleared = _errors.Keys.ToList();
                _errors.Clear();
                foreach (var name in cleared)
                {
                    RaisePropertyChanged(name);
                }
                IsValid = true;
            }
        }

        /// <summary>Forgets the recorded errors: the view model counts as valid until validated again.</summary>
        public void ClearValidationErrors()
        {
            var cleared = _errors.Keys.ToList();
            _errors.Clear();
            foreach (var name in cleared)
            {
                RaisePropertyChanged(name);
            }
            IsValid = true;
        }

        /// <summary>
        /// Checks every validated property (when validation is on, or when forced) and returns whether
        /// all are valid; otherwise returns the last result.
        /// </summary>
        public virtual bool Validate(bool force = false)
        {
            if (IsValidationEnabled || force)
            {
                foreach (var name in _validatedProperties)
                {
                    ValidateProperty(name);
                }
                return _errors.Count == 0;
            }
            return IsValid;
        }

        /// <summary>The errors recorded by the last validation, by property name.</summary>
        public IReadOnlyDictionary<string, string> Errors => _errors;

        /// <summary>The same errors, under the name the online documents screens read them by.</summary>
        public IReadOnlyDictionary<string, string> InvalidProperties => _errors;

        string IDataErrorInfo.Error => string.Join(Environment.NewLine, _errors.Values);

        string IDataErrorInfo.this[string columnName] =>
            columnName != null && _errors.TryGetValue(columnName, out var error) ? error : string.Empty;

        private bool ValidateProperty(string propertyName)
        {
            var error = IsPropertyValid(propertyName);
            var changed = false;
            if (string.IsNullOrEmpty(error))
            {
                changed = _errors.Remove(propertyName);
            }
            else if (!_errors.TryGetValue(propertyName, out var previous) || previous != error)
            {
                _errors[propertyName] = error;
                changed = true;
            }
            return changed;
        }

        private void OnOwnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_validating || !IsValidationEnabled || string.IsNullOrEmpty(e.PropertyName) || !_validatedProperties.Contains(e.PropertyName))
            {
                return;
            }
            _validating = true;
            try
            {
                ValidateProperty(e.PropertyName);
                IsValid = Validate();
            }
            finally
            {
                _validating = false;
            }
        }

        #endregion
    }
}
