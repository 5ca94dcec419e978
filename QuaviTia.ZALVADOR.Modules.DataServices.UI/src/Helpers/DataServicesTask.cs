/*
 * Observable model of one task shown to the user: it holds display text, a help id and a do-it-now
 * action, and works out whether the action can run and whether the task can be marked done.
 * Setters go through MVVM Light's Set, which raises PropertyChanged only when the value actually
 * changes. Several setters then also raise the computed properties that read them, so bindings to
 * CanDoItNow, CanBeMarkedAsDone and IsDoneTooltip refresh. The constructor loads the button and
 * tooltip text from resources, and callers may overwrite both.
 */
using System;
using System.Windows.Input;
using Common.UI.Helpers;
using DataServices.UI.Views;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;
using ResourceHelper = UK.Payroll.Common.Theme.ResourceHelper;

namespace DataServices.UI.Helpers
{
    public class DataServicesTask : ObservableObject
    {
        private string _title;
        private string _description;
        private string _helpId;
        private Action<DataServicesTask> _doItNowAction;
        private bool _isDone;
        /// <summary>
        /// Protected and starts as true; subclasses that override IsAvailable can read it directly.
        /// </summary>
        protected bool _isAvailable = true;
        private bool _isEnabled;
        private int _number;
        private RelayCommand _doItNowCommand;
        private RelayCommand _doItNowHelpCommand;
        private Type _viewModelType;
        private string _doItNowButtonText;
        private string _tooltipText;
        private bool _canReEnterOnceSaved = true;
        private bool _isSaved;
        private bool _isInitialising;
        /// <summary>
        /// Defaults to true, so a new task cannot be marked done until IsSaved becomes true.
        /// </summary>
        private bool _mustBeSavedToAllowDone = true;

        public DataServicesTask()
        {
            _doItNowButtonText = ResourceHelper.GetString("DoItNowButtonDefaultText");
            _tooltipText = ResourceHelper.GetString("TooltipDefaultText");
        }

        public object Tag { get; set; }

        public int Number
        {
            get => _number;
            set => Set(() => Number, ref _number, value);
        }

        public string Title
        {
            get => _title;
            set => Set(() => Title, ref _title, value);
        }

        public string Description
        {
            get => _description;
            set => Set(() => Description, ref _description, value);
        }

        public string HelpId
        {
            get => _helpId;
            set => Set(() => HelpId, ref _helpId, value);
        }

        public Action<DataServicesTask> DoItNowAction
        {
            get => _doItNowAction;
            set => Set(() => DoItNowAction, ref _doItNowAction, value);
        }

        /// <summary>
        /// Created on first read and then cached; running it passes this task to DoItNowAction, so
        /// DoItNowAction must be set before the command executes.
        /// </summary>
        public ICommand DoItNowCommand => _doItNowCommand ?? (_doItNowCommand = new RelayCommand(() => { DoItNowAction(this); }));

        public ICommand DoItNowHelpCommand =>
            _doItNowHelpCommand ?? (_doItNowHelpCommand = new RelayCommand(() =>
            {
                // Does nothing when HelpId is null or empty.
                if (!string.IsNullOrEmpty(HelpId)) AEWebRedirectHelper.NavigateTo(HelpId);
            }));

        public virtual bool IsAvailable
        {
            get => _isAvailable;
            set => Set(() => IsAvailable, ref _isAvailable, value);
        }

        public bool IsSaved
        {
            get => _isSaved;
            set
            {
                // IsSaved latches: once it is true, every later assignment, including false, is
                // ignored.
                if (!_isSaved)
                {
                    // The dependent properties are raised only when Set reports a real change.
                    if (Set(() => IsSaved, ref _isSaved, value))
                    {
                        RaisePropertyChanged(() => CanBeMarkedAsDone);
                        RaisePropertyChanged(() => IsDoneTooltip);
                    }
                }
            }
        }

        public bool CanReEnterOnceSaved
        {
            get => _canReEnterOnceSaved;
            set => Set(() => CanReEnterOnceSaved, ref _canReEnterOnceSaved, value);
        }

        /// <summary>
        /// Null when the task can be marked done, so no tooltip shows; otherwise the resource text
        /// is shown.
        /// </summary>
        public string IsDoneTooltip => CanBeMarkedAsDone ? null : ResourceHelper.GetString("MustCompleteBeforeDoneTooltip");

        public bool MustBeSavedToAllowDone
        {
            get => _mustBeSavedToAllowDone;
            set
            {
                if (Set(() => MustBeSavedToAllowDone, ref _mustBeSavedToAllowDone, value))
                {
                    RaisePropertyChanged(() => CanBeMarkedAsDone);
                    RaisePropertyChanged(() => IsDoneTooltip);

                }
            }
        }

        /// <summary>
        /// True when saving is not required, or when it is required and IsSaved is true; for
        /// example, MustBeSavedToAllowDone true with IsSaved false gives false.
        /// </summary>
        public bool CanBeMarkedAsDone => !MustBeSavedToAllowDone || (MustBeSavedToAllowDone && IsSaved);

        public bool IsDone
        {
            get => _isDone;
            set => Set(() => IsDone, ref _isDone, value);
        }

        public virtual bool IsTestable => ViewModelType != null;

        /// <summary>
        /// Needs a view-model type or an action, and also IsEnabled; for example, ViewModelType
        /// null, DoItNowAction set and IsEnabled true gives true.
        /// </summary>
        public virtual bool CanDoItNow => (ViewModelType != null || DoItNowAction != null) && IsEnabled;

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (Set(() => IsEnabled, ref _isEnabled, value))
                {
                    // CanDoItNow is computed, so its change is raised here and in the
                    // ViewModelType setter.
                    RaisePropertyChanged(() => CanDoItNow);
                }
            }
        }

        public Type ViewModelType
        {
            get => _viewModelType;
            set
            {
                if (Set(() => ViewModelType, ref _viewModelType, value))
                {
                    RaisePropertyChanged(() => CanDoItNow);
                }
            }
        }
        public string DoItNowButtonText
        {
            get => _doItNowButtonText;
            set => Set(() => DoItNowButtonText, ref _doItNowButtonText, value);
        }

        public string TooltipText
        {
            get => _tooltipText;
            set => Set(() => TooltipText, ref _tooltipText, value);
        }

        public bool IsInitialising
        {
            get => _isInitialising;
            set => Set(() => IsInitialising, ref _isInitialising, value);
        }
    }
}
