/*
 * Shows one workflow stage as a list of tasks. Initialise resolves the Stage from its argument,
 * and SetStage copies its title, description, duration, help text and tasks. Assigning Tasks
 * points each task's do-it-now action at ShowTaskViewModel and restores saved and done flags from
 * the wizard state. Running a task opens its view model. For tasks that must be saved before they
 * count as done, the saved flag is then copied back.
 */
namespace AE.HillValley.ViewModels.Stages
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Windows;
	using AE.HillValley.Wrappers;
	using Autoenrolment.AppServices.Interfaces;
	using Common.UI.Helpers;
	using Common.UI.Services;
	using Common.UI.ViewModel;
	using Common.UI.ViewModel.Extensions;
	using Common.UI.Workflow;
	using Common.UI.Workflow.Persistence;
	using Common.UI.Workflow.WorkflowModel;
	using Druid.MVVM.WPF.Services;
	using Druid.MVVM.WPF.View;
	using Druid.MVVM.WPF.ViewModel;
	using GalaSoft.MvvmLight;
	using UK.Payroll.Common.Theme;
	using IDialogService = Druid.MVVM.WPF.Services.IDialogService;
	using Task = Common.UI.Workflow.WorkflowModel.Task;
	using WizardState = Common.UI.Workflow.Persistence.WizardState;
	
	public class StageTaskListViewModel : StageViewModelBase
	{
		private readonly INavigationService _ns;
		private readonly IAppServiceAE _appServiceAe;
		private readonly IDialogService _dialogService;
		private string _title;
		private string _description;
		private int _duration;
		private IEnumerable<Task> _tasks;
		private string _helpText;

		public StageTaskListViewModel(
			INavigationService ns,
			IAppServiceAE appServiceAe,
			IDialogService dialogService) : base(ns)
		{
			_ns = ns;
			_appServiceAe = appServiceAe;
			_dialogService = dialogService;
			if (IsInDesignModeStatic)
			{
				Title = "Design Mode Stage Title";
				SetStage(Common.UI.Workflow.Workflows.PredefinedWorkflows.Instance[WorkflowEnum.None].Stages.GetStage(StageEnum.Done));
			}
		}

		

		public override void Initialise<T>(IView view, T args)
		{
			base.Initialise(view, args);
			// The stage is resolved in this order: the argument itself as a Stage; then the Stage
			// inside the StageViewModelArgs captured by the base Initialise; then, for a StageEnum
			// argument, the first stage of that type found by walking the predefined workflows in
			// WorkflowEnum order.
			var stage = args as Stage;
			if (stage == null)
			{
				stage = Args?.Stage;
				if (stage == null && args is StageEnum stageEnum)
				{
					foreach (WorkflowEnum key in Enum.GetValues(typeof(WorkflowEnum)))
					{
						stage = Common.UI.Workflow.Workflows.PredefinedWorkflows.Instance[key].Stages.FirstOrDefault(s => s.StageType == stageEnum);
						if (stage != null) break;
					}
				}
			}
			
			this.SetStage(stage);
		}

		private void SetStage(Stage stage)
		{
			this.Tasks = stage.Tasks;
			this.Title = stage.Title;
			this.Description = stage.Description;
			this.Duration = stage.Duration;
			this.HelpText = stage.HelpText;
		}

		

		public string Title
		{
			get { return _title; }
			set { Set(() => this.Title, ref  _title, value); }
		}

		public string Description
		{
			get { return _description; }
			set { Set(() => this.Description, ref  _description, value); }
		}
		public int Duration
		{
			get { return _duration; }
			set
			{
				// ShowDuration and StageDurationPrompt are derived from Duration, so both are
				// re-notified on change. For example, Duration 0 hides the prompt.
				if (Set(() => Duration, ref _duration, value))
				{
					RaisePropertyChanged(() => ShowDuration);
					RaisePropertyChanged(() => StageDurationPrompt);
				}
			}
		}

		public string StageDurationPrompt => string.Format(ResourceHelper.GetString("StageDurationPrompt"),Duration);
		public bool ShowDuration => Duration > 0;
		public IEnumerable<Task> Tasks
		{
			get
			{
				// Filtered lazily, so each enumeration uses the tasks' current IsAvailable values.
				return _tasks.Where(t => t.IsAvailable);
			}
			set
			{
				// Task processing runs only when a different collection is assigned. State
				// restoration below runs on every assignment.
				if (Set(() => Tasks, ref _tasks, value))
				{
					ProcessTasks(_tasks);
				}
				UpdateTasks(_tasks);
			}
		}

		private void ProcessTasks(IEnumerable<Task> tasks)
		{
			if (tasks == null) return;

			foreach (Task task in tasks)
			{
				if (task.TaskType == TaskEnum.RecordTPRAdvice)
				{
					var tprStagingDate = _appServiceAe.SettingsOperations.GetTPRStagingDate().Data;

					// The RecordTPRAdvice title is a format string. The TPR staging date fills it
					// as a short date, or with an empty string when there is no date.
					task.Title = string.Format(task.Title,
						tprStagingDate?.ToShortDateString());
				}

				// An action already set on the task is kept; only tasks without one open through
				// this view model.
				if (task.DoItNowAction == null)
				{
					task.DoItNowAction = ShowTaskViewModel;
				}
			}
		}

		private void UpdateTasks(IEnumerable<Task> tasks)
		{
			if (tasks == null) return;

			foreach (var task in tasks)
			{
				WizardState state = WizardStateManager.Instance.State;
				if (state == null) continue;
				if (state.HasTasks)
				{
					TaskState taskState = state.Tasks.FirstOrDefault(t => t.Task == task.TaskType);
					if (taskState != null)
					{
						task.IsInitialising = true;
						task.IsSaved = taskState.HasSaved;
						task.IsDone = taskState.HasCompleted;
						task.IsInitialising = false;
					}
				}
			}
		}

		private void ShowTaskViewModel(Task task)
		{
			try
			{
				// Saved tasks that cannot be re-entered only get a read-only message. The finally
				// block still clears IsBusy.
				if (task.IsSaved && !task.CanReEnterOnceSaved)
				{
					_dialogService.ShowMessage(this.View.GetParentView(), new MessageArgs(MessageTypeEnum.Information,"Read only task", ResourceHelper.GetString("TaskSavedAndCannotBeChangedMessage"), MessageBoxButton.OK));
					return;
				}
				IsBusy = true;

				this.ShowViewModelEx(task.ViewModelType, task, _ns, true);

				// After ShowViewModelEx returns, the saved flag is read from the view model the
				// container resolves for the task's type. If that is not a PersistingViewModel,
				// the task's flag is left as it was.
				if (task.MustBeSavedToAllowDone)
				{
					var viewModel = ServiceContainer.Instance.Resolve(task.ViewModelType) as PersistingViewModel;
					if (viewModel != null)
					{
						task.IsSaved = viewModel.IsSaved;
					}
				}

			}
			finally
			{
				// Runs even when showing the task throws, so the busy state is not left set.
				IsBusy = false;
			}
		}

		public bool HelpVisible => !string.IsNullOrEmpty(_helpText);

		public string HelpText 
		{
			get { return _helpText; }
			set
			{
				if (Set(() => HelpText, ref _helpText, value))
				{
					RaisePropertyChanged(() => HelpVisible);
				}
			}
		}
	}
}
