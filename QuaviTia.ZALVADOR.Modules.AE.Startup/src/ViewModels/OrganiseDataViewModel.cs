using AE.HillValley.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Common.UI.Helpers;
using Common.UI.Steps;
using Common.UI.ViewModel;
using Common.UI.ViewModel.Extensions;
using Common.UI.Workflow.WorkflowModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.ViewModels
{
	/// <summary>
	/// The Step manager for the Organise Data Across Company module.
	/// </summary>
	public class OrganiseDataViewModel : StepManagerBaseViewModel<OrganiseDataEnum>
	{
		#region Fields

		private INavigationService _localNavigationService;

		private readonly IViewProvider _viewProvider;

		private readonly IViewModelLocator _viewModelLocator;

		private readonly IViewLookupService _viewLookupService;

		private readonly INavigationService _globalNavigationService;

		private readonly IDialogService _dialogService;

		private ICommand _printCommand;

		private bool _haveSaved;

		private bool _isMoving;

		#endregion


		/// <summary>
		/// Initialises a new instance of the OrganiseDataViewModel class.
		/// </summary>
		/// <param name="navService">The navigation service.</param>
		/// <param name="vp">The view provider.</param>
		/// <param name="vml">The view model locator.</param>
		/// <param name="vls">The view lookup service.</param>
		/// <param name="dialogService">The global dialog service.</param>
		public OrganiseDataViewModel(INavigationService navService,
			IViewProvider vp,
			IViewModelLocator vml,
			IViewLookupService vls,
			IDialogService dialogService)
			: base(navService)
		{
			_globalNavigationService = navService;
			_viewProvider = vp;
			_viewModelLocator = vml;
			_viewLookupService = vls;
			_dialogService = dialogService;
		}


		#region Overrides

		/// <summary>
		/// Initialises the view model with the specified view.
		/// </summary>
		/// <param name="view">The view being initialised.</param>
		public override void Initialise(IView view)
		{
			// Steps are shown inside this window through this local service; ProcessStep passes it
			// to ShowViewModelEx. The global service is kept for the print window.
			_localNavigationService = new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator, _viewLookupService);

			// Null when Steps is empty, and CurrentViewModel then returns null.
			CurrentStep = Steps.FirstOrDefault();

			// Override some text from base class
			GeneralValidationFailureText 
				= "There are validation errors. You cannot Save until they have been cleared.".Replace("Save", "proceed");

			base.Initialise(view);
		}

		protected override void OnViewLoaded(ViewLoadedEventArgs e)
		{
			// Fire off a warning message to say that this is a critical task that the user
			// must not try to break out of. It can result in data loss.
			//
			base.OnViewLoaded(e);
			_dialogService.ShowMessage(
				View.GetParentView(),
				new MessageArgs(
					MessageTypeEnum.Warning,
					"Warning",
					ResourceHelper.GetString("CriticalTaskWarning"),
					MessageBoxButton.OK));
		}

		#endregion


		/// <summary>
		/// Gets the view model by locating a type of the specified step.
		/// </summary>
		/// <param name="step">The step.</param>
		/// <returns></returns>
		private ViewModelBase GetViewModelForStep(
			OrganiseDataEnum step)
		{
			Type viewModelType = GetViewModelTypeForStep(step);
			return _viewModelLocator.Resolve(viewModelType) as ViewModelBase;
		}


		/// <summary>
		/// Gets the current view model.
		/// </summary>
		public IViewModel CurrentViewModel
		{
			get
			{
				if (CurrentStep == null)
				{
					return null;
				}

				// Nothing is cached here: every read asks the locator again. IsLoading, HelpId and
				// the casts in GotoPreviousStep all go through this.
				return GetViewModelForStep(CurrentStep.Value);
			}
		}


		#region Go To Previous/Next Step

		/// <summary>
		/// Goes the to previous step.
		/// </summary>
		public override void GotoPreviousStep()
		{
			try
			{
				IsBusy = true;

				if (CurrentStep != null &&
					CurrentViewModel is IOrganiseDataEmployeeWrapperProvider)
				{
					((IOrganiseDataEmployeeWrapperProvider)CurrentViewModel).Deactivate();
				}

				base.GotoPreviousStep();
			}
			finally
			{
				IsBusy = false;
			}
		}


		/// <summary>
		/// Goes to the next step.
		/// </summary>
		public override void GoToNextStep()
		{
			try
			{
				var currentViewModel = GetViewModelForStep(CurrentStep.Value);
				var vmWrapperProvider = currentViewModel as IOrganiseDataEmployeeWrapperProvider;

				// Only steps whose view model supplies employee wrappers can move forward. For any
				// other step this method does nothing, and base.GoToNextStep is never reached.
				if (vmWrapperProvider != null)
				{
					// Disables both arrows while validating. The outer finally clears it on every
					// path, including an invalid step or an exception.
					IsMoving = true;

					// Validation is switched fully on before IsValid is read, so untouched fields
					// report too. If the step is invalid it stays current with validation left on.
					vmWrapperProvider.EnableAllValidation(true);
					if (currentViewModel.IsValid)
					{
						try
						{
							IsBusy = true;

							// The departing step is detached before the base moves on, so only the
							// shown step feeds IsValid and the arrow states. ProcessStep
							// subscribes the new one.
							vmWrapperProvider.DisableAllValidation(false);
							vmWrapperProvider.Deactivate();

							currentViewModel.PropertyChanged 
								-= OnChildViewModelPropertyChanged;

							base.GoToNextStep();
						}
						finally
						{
							IsBusy = false;
						}
					}
				}
			}
			finally
			{
				IsMoving = false;
			}
		}


		/// <summary>
		/// Processes the specified step.
		/// </summary>
		protected override void ProcessStep()
		{
			// Get employees from the previous step and pass them to the next step.
			// First we need to get the wrapper(s) from the previous step.
			//
			IOrganiseDataEmployeeWrapperProvider vmWrapperProvider = null;

			// Employees are handed on only when moving forward from a step other than the first.
			// In every other case the next step receives null Employees.
			if (!IsCurrentStepFirstStep() 
				&& Direction == DirectionEnum.Forward)
			{
				vmWrapperProvider
					= GetViewModelForStep(PreviousStep.Value) as IOrganiseDataEmployeeWrapperProvider;
			}

			IEnumerable<HillValleyEmployeeWrapper> employees = null;

			if (vmWrapperProvider != null)
			{
				employees = vmWrapperProvider.ItemsForNextStep;
			}

			// Then package them together and send to the next step model.
			//
			var args = new OrganiseDataStepArguments
			{
				Step = CurrentStep.Value,
				Employees = employees
			};

			Type viewModelType = GetViewModelTypeForStep(CurrentStep.Value);
			
			// So that the Next Arrow can be deactivated during the 'processing':
			IsMoving = false;

			// The placeholder view model gets the step name instead of arguments and is not
			// subscribed, so it never changes IsValid or the arrows.
			if (viewModelType != typeof(NyiViewModel))
			{
				this.ShowViewModelEx(viewModelType, 
									 args,
									 _localNavigationService,
									 true);

				// The view model is resolved directly, because accessing the current view model
				// through the property getter will try to access what's loaded on
				// the view, which is freshly loaded, so is null (and we don't want lazy-loading tricks)
				var vm = _viewModelLocator.Resolve(viewModelType) as ViewModelBase;
				// Paired with the unsubscribe in GoToNextStep. Without it the child's IsValid and
				// IsLoading never reach this manager.
				vm.PropertyChanged += OnChildViewModelPropertyChanged;
			}
			else
			{
				this.ShowViewModelEx(
					viewModelType,
					Enum.GetName(typeof(OrganiseDataEnum), CurrentStep.Value),
					_localNavigationService,
					true);
			}

			// These all depend on CurrentStep, so they are raised only after the new step is
			// shown.
			RaisePropertyChanged(() => ShowSave);
			RaisePropertyChanged(() => ShowNext);
			RaisePropertyChanged(() => ShowBack);
			RaisePropertyChanged(() => ShowPrint);
			RaisePropertyChanged(() => HelpId);

			// Static, so this applies to every HillValleyEmployeeWrapper instance, not only those
			// in this step.
			HillValleyEmployeeWrapper.CurrentValidationStep = CurrentStep.Value;
		}


		private void OnChildViewModelPropertyChanged(
			object sender,
			PropertyChangedEventArgs propertyChangedEventArgs)
		{
			if (propertyChangedEventArgs.PropertyName
				== "IsValid")
			{
				IsValid = ((ViewModelBase)sender).IsValid;
			}
			if (propertyChangedEventArgs.PropertyName
				== "IsLoading")
			{
				// CanMoveBack and CanMoveNext read the child's IsLoading, so a change there has to
				// re-raise them.
				RaisePropertyChanged(() => CanMoveBack);
				RaisePropertyChanged(() => CanMoveNext);
			}
		}


		/// <summary>
		/// Gets the view model type for the specified step.
		/// </summary>
		/// <param name="step">The step.</param>
		/// <returns></returns>
		private Type GetViewModelTypeForStep(OrganiseDataEnum step)
		{
			// The class is found by naming convention, for example step Summary gives
			// AE.HillValley.ViewModels.OrganiseData.SummaryViewModel. A name that is not
			// assembly-qualified is looked up only in this assembly and mscorlib. Renaming an enum
			// member or class silently falls back to NyiViewModel.
			string viewModelTypeName = string.Format(
				"AE.HillValley.ViewModels.OrganiseData.{0}ViewModel",
				Enum.GetName(typeof(OrganiseDataEnum), step));

			return Type.GetType(viewModelTypeName) ?? typeof(NyiViewModel);
		}


		#endregion


		/// <summary>
		/// Gets a value indicating whether to show the next button.
		/// </summary>
		public override bool ShowNext
		{
			get { return base.ShowNext && !IsCurrentStepLastStep(); }
		}


		/// <summary>
		/// Returns a value indicating whether one can execute the cancel command.
		/// </summary>
		/// <returns><c>True</c> if one can execute the command; <c>False</c> otherwise.</returns>
		protected override bool CanCancel()
		{
			// Cancel is unavailable once the data has been saved.
			return base.CanCancel() && !HaveSaved;
		}


		/// <summary>
		/// Gets a value indicating whether to show the Save button.
		/// </summary>
		public bool ShowSave
		{
			// Save appears only on the Summary step. Print appears only on the last step and is
			// enabled only after saving.
			get { return IsCurrentStepTheSummary; }
		}


		public bool ShowPrint
		{
			get { return IsCurrentStepLastStep(); }
		}


		private bool IsCurrentStepTheSummary
		{
			// Throws when there is no current step.
			get { return CurrentStep.Value == OrganiseDataEnum.Summary; }
		}


		#region Print Command

		/// <summary>
		/// Gets the print command.
		/// </summary>
		public ICommand PrintCommand
		{
			get
			{
				if (_printCommand == null)
				{
					_printCommand = new RelayCommand(() => 
					{
						_globalNavigationService.ShowViewModel<PrintOrganiseDataSummaryViewModel>(
							this.GetParentView(), true, false);
					},
					() =>
					{
						return HaveSaved;
					});
				}

				return _printCommand;
			}
		}

		#endregion


		/// <summary>
		/// Gets or sets a value indicating whether the file has been saved or not.
		/// </summary>
		public bool HaveSaved
		{
			get { return _haveSaved; }
			set
			{
				// Set returns true only when the value actually changes, so dependants are raised
				// once per change.
				if (Set(() => HaveSaved, ref _haveSaved, value))
				{
					RaiseCanSave();
					RaisePropertyChanged(() => CanMoveBack);
					RaisePropertyChanged(() => PrintTooltip);
					RaisePropertyChanged(() => SaveButtonText);
				}
			}
		}

		public string PrintTooltip
		{
			get 
			{ 
				return !HaveSaved ? "Print will be enabled once you have Saved the information." : null;
			}
		}


		protected override bool CanMoveBack
		{
			// Back is blocked after saving, while the child is loading, and during a move.
			get { return base.CanMoveBack && !HaveSaved && !IsLoading && !IsMoving; }
		}


		/// <summary>
		/// Gets a value indicating whether one can move to the next step.
		/// </summary>
		public override bool CanMoveNext
		{
			get { return base.CanMoveNext && !IsLoading && !IsMoving; }
		}


		/// <summary>
		/// Gets or sets a value indicating whether the viewmodel is currently
		/// processing a movement to another step.
		/// </summary>
		/// <remarks>
		/// This is used to ensure that the Next and Back arrows are correctly
		/// disabled when moving to and from a step whose viewmodel processes trees of
		/// controls etc.
		/// </remarks>
		/// <seealso cref="CanMoveNext"/>
		public bool IsMoving
		{
			get { return _isMoving; }
			set
			{
				if (Set(() => IsMoving, ref _isMoving, value))
				{
					RaisePropertyChanged(() => CanMoveBack);
					RaisePropertyChanged(() => CanMoveNext);
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the wrapper view model is loading
		/// </summary>
		private bool IsLoading
		{
			get
			{
				bool isLoading = false;

				if (CurrentViewModel is IOrganiseDataEmployeeWrapperProvider)
				{
					// For now just one VM, but could be multiple wrapper providers
					// with slightly different requirements
					isLoading = (CurrentViewModel as IOrganiseDataEmployeeWrapperProvider).IsLoading;
				}

				return isLoading;
			}
		}

		#region On Save

		/// <summary>
		/// Called when the save command is executed.
		/// </summary>
		protected override void OnSave()
		{
			// The same button saves on its first press, and closes on a later press once it reads
			// Finish. If the Summary view model is not a PersistingViewModel, nothing happens and
			// HaveSaved stays false.
			if (IsCurrentStepTheSummary)
			{
				if (!HaveSaved)
				{
					var persistingViewModel = CurrentViewModel as PersistingViewModel;

					if (persistingViewModel != null)
					{
						persistingViewModel.SaveCommand.Execute(null);
						// Flips the button text to Finish, disables Cancel and Back, and enables
						// Print.
						HaveSaved = true;
						base.OnSave();
					}
				}
				else
				{
					OnRequestClose(null);
				}
			}
		}

		#endregion


		#region On Closing

		public override void OnClosing(Action<bool> closingAction)
		{
			// Prompts only when unsaved changes exist in some wrapper provider. Otherwise closing
			// goes ahead.
			if (!HaveSaved && HaveChangesBeenMade())
			{
				string caption = ResourceHelper.GetString("ConfirmCloseCaption");
				string message = ResourceHelper.GetString("CancelWithChanges");

				_dialogService.ShowMessage(
					View.GetParentView(),
					new QuestionMessageArgs(
						caption,
						message,
						r =>
						{
							if (r.Result == MessageResultEnum.Yes)
							{
								// On Yes, every step's wrappers are cleared before the close is
								// allowed. On No, closingAction(false) keeps the window open.
								Steps.Select(step => GetViewModelForStep(step.Value))
									.OfType<IOrganiseDataEmployeeWrapperProvider>()
									.ToList()
									.ForEach(v => v.Clear());
							}

							closingAction(r.Result == MessageResultEnum.Yes);
						},
						MessageBoxButton.YesNo));
			}
			else
			{
				closingAction(true);
			}
		}

		private bool HaveChangesBeenMade()
		{
			return
				Steps.Select(step => GetViewModelForStep(step.Value))
					.OfType<IOrganiseDataEmployeeWrapperProvider>()
					.Any(vm => vm.HasChanges);
		}


		public override void OnClosed()
		{
			// Dispose of the wrappers in all of the employee wrapper providers, as we still hold the AE _task open.
			// We need to do it here, not in OnClosing, because we need to get the prompts and dispose of the wrappers
			//      all in one go.
			//
			base.OnClosed();

			// Covers every step, not just the current one, so wrappers of steps already passed are
			// cleared too.
			foreach (var currentStepWrapper in Steps)
			{
				var vmWrapperProvider = GetViewModelForStep(currentStepWrapper.Value) as IOrganiseDataEmployeeWrapperProvider;
				if (vmWrapperProvider != null)
				{
					vmWrapperProvider.Clear();
				}
			}
		}

		#endregion


		#region Button Texts

		public string SaveButtonText
		{
			get 
			{
				if (!HaveSaved)
				{
					return ResourceHelper.GetString("DefaultSaveButtonCaption");
				}

				return ResourceHelper.GetString("FinishButtonText");
			}
		}

		#endregion


		public int HelpId
		{
			get
			{
				var vmWrapper = CurrentViewModel as IOrganiseDataEmployeeWrapperProvider;
				if (vmWrapper != null)
				{
					return vmWrapper.HelpId;
				}

				// Zero for steps that do not supply employee wrappers.
				return 0;
			}
		}

	}
}
