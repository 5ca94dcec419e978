/*
 * A view model that drives a sequence of steps keyed by the enum T, with one StepWrapper per entry
 * from EnumHelper.GetEnumInfo<T>(). A change to CurrentStep goes through CurrentStepChanging,
 * which accepts or cancels through a callback. On acceptance it sets Direction and raises
 * HighestStep, runs CurrentStepChanged and then ProcessStep, and only then refreshes the new
 * step's switcher state. First, last, previous and next are taken from AvailableSteps, the steps
 * whose IsAvailable is true, while direction and the backward search use indexes in the full Steps
 * collection. StepWrapper calls back into Active, Complete and Inactive to get its display state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Druid.MVVM.WPF.Helpers;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Common.UI.Steps;
using Common.UI.Helpers;
using Common.UI.ViewModel;


namespace Common.UI.Steps
{

    /// <summary>
    /// Configure the data template associated with classes deriving from the Step class
    /// </summary>
    public class StepDataTemplate<T> : DataTemplate
    {
        public T Step { get; set; }
    }

}
namespace Common.UI.Steps
{
    public class StepManagerBaseViewModel<T> : PersistingViewModel, IStepManager<T>
    {
        private const string _defaultNextButtonText = "_Next";
        private const string _defaultBackButtonText = "_Back";

        #region Constructors

        public StepManagerBaseViewModel(INavigationService navService)
            : base(navService)
        {
            // T has no compile-time enum constraint, so a non-enum T fails here, when the object
            // is built.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }
        }

        #endregion Constructors

        #region Overridable methods

        /// <summary>
        /// A null CurrentStep counts as neither first nor last, so CanMoveBack and CanMoveNext stay
        /// true until a step is set.
        /// </summary>
        protected virtual bool IsCurrentStepFirstStep()
        {
            return (CurrentStep != null) && (CurrentStep == FirstStep);

        }
        protected virtual bool IsCurrentStepLastStep()
        {
            return (CurrentStep != null) && (CurrentStep == LastStep);

        }

        #endregion Overridable methods

        #region Public Properties

        public IEnumerable<StepWrapper<T>> AvailableSteps
        {
            get
            {
                // This is a new filtered list on every read, so a change to a step's IsAvailable
                // shows up at once in FirstStep, LastStep, PreviousStep, NextStep and Complete.
                return Steps.Where(s => s.IsAvailable).ToList();
            }
        }

        protected ObservableCollection<StepWrapper<T>> _steps;

        public virtual ObservableCollection<StepWrapper<T>> Steps
        {
            get
            {
                // Built on first read. OnClosed sets _steps to null, so the next read builds a
                // fresh collection of new wrappers.
                return _steps ?? (_steps = new ObservableCollection<StepWrapper<T>>(EnumHelper.GetEnumInfo<T>().Select(e => new StepWrapper<T>(e, this))));
            }

            protected set
            {
                _steps = value;

                if (value != null)
                {
                    // The first available step is written straight to the field, so
                    // CurrentStepChanging, Direction, HighestStep and notifications are all
                    // skipped. First() throws if no step is available.
                    _currentStep = AvailableSteps.First();
                }
            }
        }

        private DirectionEnum _direction;

        public DirectionEnum Direction
        {
            get { return _direction; }
            set { Set(() => Direction, ref _direction, value); }
        }

        private StepWrapper<T> _currentStep;

        public StepWrapper<T> CurrentStep
        {
            get 
            {
                return _currentStep;
            }
            protected set
            {
                // Null values and the step that is already current are ignored.
                if (value != null && value != _currentStep)
                {
                    // The rest of the change runs only inside the callback. Because an override
                    // may call it later, value is compared with _currentStep again before it is
                    // applied.
                    CurrentStepChanging(_currentStep, value, cancel =>
                    {
                        if (!cancel && value != _currentStep)
                        {
                            // Set which way we're heading
                            if (_currentStep == null || (_currentStep != null && Steps.IndexOf(value) > Steps.IndexOf(_currentStep)))
                                Direction = DirectionEnum.Forward;
                            else
                                Direction = DirectionEnum.Back;

                            // Store the existing step for re-rendering if currently set
                            StepWrapper<T> previousStep = _currentStep;

                            // Set returns true only when the field really changed, and only then
                            // do the hooks and notifications run.
                            if (Set(() => CurrentStep, ref _currentStep, value))
                            {
                                // We need to raise the event for the previous step.
                                if (previousStep != null)
                                    previousStep.RaiseIsCurrentStepEvent();

                                // We only change HighestStep if we're going forward
                                if (HighestStep == null || value > HighestStep)
                                    HighestStep = value;

                                CurrentStepChanged();
                                // CurrentStepChanged runs before ProcessStep. The new step raises
                                // its own notifications after both.
                                ProcessStep();

                                // We don't update the Step Switcher for the step we're moving to until we've processed the step
                                value.RaiseIsCurrentStepEvent();
                            }
                        }
                    });
                }
            } 
        }

        /// <summary>
        /// Hook method for derived classes to react to (and possibly prevent change of) the current step
        /// </summary>
        /// <param name="currentStep"></param>
        /// <param name="nextStep"></param>
        /// <param name="resultAction">invoked with true to cancel the change, else false</param>
        protected virtual void CurrentStepChanging(StepWrapper<T> currentStep, StepWrapper<T> nextStep, Action<bool> resultAction)
        {
            // The default passes false, which means not cancelled, so every change is accepted at
            // once.
            resultAction(false);
        }

        public virtual void CurrentStepChanged()
        {
        }

        protected virtual void ProcessStep()
        {
        }

        private StepWrapper<T> _highestStep;

        public StepWrapper<T> HighestStep
        {
            get { return _highestStep; }
            set { Set(() => HighestStep, ref _highestStep, value); }
        }

        /// <summary>
        /// Walks back through the full Steps collection from the current index and stops at the
        /// first step that is both non-transient and available. For example, with Steps A, B
        /// (transient) and C current, B is skipped and A is chosen. If the walk reaches index 0
        /// with no match, the current step stays.
        /// </summary>
        public virtual void GotoPreviousStep()
        {
            if (_currentStep != null && _currentStep != AvailableSteps.First())
            {
                StepWrapper<T> s = null;
                int i = Steps.IndexOf(_currentStep);

                do
                {
                    StepWrapper<T> candidate = Steps[--i];

                    // If we find a non-transient step behind us that is available then we'll use it and not go further back
                    if (!candidate.IsTransient && candidate.IsAvailable) s = candidate;

                } while (s == null && i > 0);

                if (s != null)
                    CurrentStep = s;
            }
        }

        /// <summary>
        /// The step must be an element of Steps, since the index from IndexOf is used to index
        /// Steps directly.
        /// </summary>
        public virtual void GoToStep(StepWrapper<T> step)
        {
            CurrentStep = Steps[Steps.IndexOf(step)];          
        }

        /// <summary>
        /// Does nothing on the last available step; otherwise moves to NextStep.
        /// </summary>
        public virtual void GoToNextStep()
        {
            if (_currentStep != AvailableSteps.Last())
                CurrentStep = NextStep;
        }

        public StepWrapper<T> FirstStep
        {
            get { return AvailableSteps.First(); }
        }

        public StepWrapper<T> LastStep
        {
            get { return AvailableSteps.Last(); }
        }

        /// <summary>
        /// The neighbour before the current step in AvailableSteps, or null at the first one.
        /// Unlike GotoPreviousStep, it does not skip transient steps.
        /// </summary>
        public StepWrapper<T> PreviousStep
        {
            get
            {
                StepWrapper<T> result = null;

                int i = AvailableSteps.IndexOf(CurrentStep);

                if ((i - 1) >= 0)
                {
                    result = AvailableSteps.ElementAt(i - 1);
                }

                return result;
            }
        }

        /// <summary>
        /// The neighbour after the current step in AvailableSteps, or null at the last one.
        /// </summary>
        public StepWrapper<T> NextStep
        {
            get
            {
                StepWrapper<T> result = null;

                int i = AvailableSteps.IndexOf(CurrentStep);

                if ((i + 1) < AvailableSteps.Count())
                {
                    result = AvailableSteps.ElementAt(i + 1);
                }

                return result;
            }
        }

        private ICommand _backCommand;
        private ICommand _nextCommand;

        public ICommand BackCommand
        {
            get
            {
                // Created once. The execute check goes through CheckCanMoveBack to the virtual
                // CanMoveBack, so overrides of CanMoveBack take effect.
                if (_backCommand == null)
                    _backCommand = new RelayCommand(GotoPreviousStep, CheckCanMoveBack);
                return _backCommand;
            }
        }

        public ICommand NextCommand
        {
            get
            {
                // Created once. The execute check goes through CheckCanMoveNext to the virtual
                // CanMoveNext.
                if (_nextCommand == null)
                    _nextCommand = new RelayCommand(GoToNextStep, CheckCanMoveNext);
                return _nextCommand;
            }
        }

        /// <summary>
        /// Procedure to determine whether we can or cannot move to the previous step. Invoked by this.BackCommand
        /// </summary>
        /// <returns></returns>
        private bool CheckCanMoveBack()
        {
            return CanMoveBack;
        }

        /// <summary>
        /// Procedure to determine whether we can or cannot move to the next step. Invoked by this.NextCommand
        /// </summary>
        /// <returns></returns>
        private bool CheckCanMoveNext()
        {
            return CanMoveNext;
        }

        public virtual bool CanMoveNext
        {
            get 
            {
                bool result = true;

                /* We cannot move to the next step when busy, or when we've reached the last step */
                if (IsBusy || IsCurrentStepLastStep()) result = false;

                return result;
            }
            
        }

        protected virtual bool CanMoveBack
        {
            get
            {
                /* We cannot move to the previous step when busy, or when we've reached the first one */
                return !IsBusy && !IsCurrentStepFirstStep();
            }
        }

        public virtual bool ShowBack
        {
            // Also true while CurrentStep is null, because null never equals the FirstStep that a
            // non-empty list returns.
            get { return CurrentStep != FirstStep; }
        }

        public virtual bool ShowNext
        {
            // Next is hidden on transient steps and on steps marked ImplicitStepAttribute, as well
            // as on the last step.
            get { return (CurrentStep != null) && (CurrentStep != LastStep) && (!CurrentStep.IsTransient) && !CurrentStep.NextIsImplicit; }
        }

        public virtual string NextButtonText
        {
            get { return _defaultNextButtonText; }
        }

        public virtual string BackButtonText
        {
            get { return _defaultBackButtonText; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The fields are cleared directly, with no notifications. A later read of Steps rebuilds
        /// new wrappers, and CurrentStep stays null until it is set again.
        /// </summary>
        public override void OnClosed()
        {
            base.OnClosed();

            _currentStep = null;
            _steps = null;
        }

        #endregion

        #region Implementation of IStepManager<T>

        public bool Active(StepWrapper<T> step)
        {
            return CurrentStep == step;
        }

        public bool Complete(StepWrapper<T> step)
        {
            // A step is complete if it is current or if it appears among the available steps
            // before the current one. For example, with available steps A, B and C and B current,
            // A and B are complete and C is not. When CurrentStep is null, TakeWhile keeps every
            // available step, so all of them count as complete.
            return Active(step) || AvailableSteps.TakeWhile(s => s != CurrentStep).Any(s => s == step);
        }

        public bool Inactive(StepWrapper<T> step)
        {
            // The exact complement of Complete.
            return !Complete(step);
        }

        #endregion

    }

}
