/*
 * View model for a dialog where the user chooses to apply worker postponement for a set period,
 * until a chosen end date, or not at all. Initialise loads the current postponement settings and
 * staging date into a WorkerPostponementWrapper, and the wrapper's IsValid changes are mirrored
 * onto the view model. Saving runs on the inherited background worker: StartSave builds a DTO from
 * the wrapper and sends it to the service, and FinishSave commits the wrapper, shows a result
 * message and closes the dialog. Launcher arguments passed to Initialise decide whether the change
 * applies to all employees, and they receive a completion flag. Closing is refused while a save is
 * running, and unsaved edits prompt for confirmation before they are undone.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using AE.UI.Wrappers;

using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;

using Common.UI.Helpers;
using Common.UI.Interfaces;

using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;

using Reporting.AppServices.Interfaces;

using UK.Payroll.Common.Theme;

using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

using Common.UI.ViewModel;

using Druid.MVVM.WPF.Helpers;

namespace AE.UI.ViewModels
{
	public class WorkerPostponementViewModel : PersistingViewModel
	{
		#region Declarations
		private WorkerPostponementWrapper _workerPostponement;
		private IAppServiceAE _aeService;
		private IDialogService _dialogService;
		private DateTime? _stagingDate;
		private ObservableCollection<EnumInfo<WorkerPostponementPeriod>> _workerPostponementPeriodOptions;
        /// <summary>
        /// Set only from the generic Initialise. It stays null unless the dialog is opened with an
        /// object array whose first item is launcher arguments. While it is null, the save does not
        /// target all employees and no completion flag is set.
        /// </summary>
        private WorkerPostponementLauncherArgs _launcherArgs = null;
		#endregion

		#region Label Names
		private string _headerText = ResourceHelper.GetString("ModuleName");
		private string _title = "Worker postponement";
		private string _description = "Use this window to apply postponement to all your employees at your duty start date.  This delays assessment of your employees but doesn't delay your duty start date or your duties as an employer.\r\nNote: The postponement end date is known as the deferral date.\r\nSelect the relevant option then to apply worker postponement, click Save.";
		private string _heading = "How would you like to manage worker postponement?";
		private string _workerPostponementPeriodLabel = "Apply worker postponement for ";
		private string _workerPostponementPeriodDescription = "The deferral date will be set as the first day of the tax period based on the employee's pay frequency.\r\nThis option avoids the need to pro-rata your pension contributions.";
		private string _workerPostponementDateLabel = "Apply worker postponement to ";
		private string _workerPostponementDateDescription = "The date you enter will be set as your deferral date.\r\nIf the deferral date entered doesn't align with the first day of your employees' tax period, this may result in pro-rated calculations.";
		private string _workerPostponementNoneLabel = "Don't apply worker postponement";
		/// <summary>
		/// Format template: the WorkerPostponementNoneDescription getter replaces {0} with the
		/// staging date.
		/// </summary>
		private string _workerPostponementNoneDescription = "Don't apply worker postponement.\r\nYou'll need to assess your employees on your duty start date of {0}.";
		#endregion

		public WorkerPostponementViewModel(Druid.MVVM.WPF.Services.INavigationService ns, 
			IAppServiceAE aeService, 
			IAppServiceReporting reportingService, 
			IDialogService dialogService,
			IModuleLicenceInformation moduleLicenceInformation)
			: base(ns)
		{
			ShowInTaskbar = true;
			_aeService = aeService;
			_dialogService = dialogService;
		}

		#region Properties
		public WorkerPostponementWrapper WorkerPostponement
		{
			get { return _workerPostponement; }
			set
			{
				// Assignments are dropped until IsInitialised is true, and also when the same
				// instance is assigned again. Load therefore writes the field directly instead of
				// going through this setter.
				if (_workerPostponement != value && IsInitialised)
				{
					_workerPostponement = value;
					RaisePropertyChanged(() => WorkerPostponement);
				}
			}
		}
		private void _workerPostponement_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The property name is matched case-insensitively, and the wrapper's validity is
			// copied to the view model's IsValid.
			if (String.Compare(e.PropertyName, "IsValid", true) == 0)
			{
				IsValid = WorkerPostponement.IsValid;
			}
		}

		private DateTime StagingDate
		{
			get
			{
				// Fetched once and then cached. If the service returns no date, .Value throws
				// InvalidOperationException, and the next read queries the service again.
				if (!_stagingDate.HasValue)
				{
					_stagingDate = _aeService.SettingsOperations.GetTPRStagingDate().Data;
				}
				return _stagingDate.Value;
			}
		}

		public override string HeaderText
		{
			get { return _headerText; }
			set { Set<string>(() => HeaderText, ref _headerText, value); }
		}

		public virtual string Title
		{
			get { return _title; }
			set { Set<string>(() => Title, ref _title, value); }
		}

		public virtual string Description
		{
			get { return _description; }
			set { Set<string>(() => Description, ref _description, value); }
		}

		public virtual string Heading
		{
			get { return _heading; }
			set { Set<string>(() => Heading, ref _heading, value); }
		}

		public virtual string WorkerPostponementPeriodLabel
		{
			get { return _workerPostponementPeriodLabel; }
			set { Set<string>(() => WorkerPostponementPeriodLabel, ref _workerPostponementPeriodLabel, value); }
		}

		public virtual string WorkerPostponementPeriodDescription
		{
			get { return _workerPostponementPeriodDescription; }
			set { Set<string>(() => WorkerPostponementPeriodDescription, ref _workerPostponementPeriodDescription, value); }
		}

		public virtual string WorkerPostponementDateLabel
		{
			get { return _workerPostponementDateLabel; }
			set { Set<string>(() => WorkerPostponementDateLabel, ref _workerPostponementDateLabel, value); }
		}

		public virtual string WorkerPostponementDateDescription
		{
			get { return _workerPostponementDateDescription; }
			set { Set<string>(() => WorkerPostponementDateDescription, ref _workerPostponementDateDescription, value); }
		}

		public virtual string WorkerPostponementNoneLabel
		{
			get { return _workerPostponementNoneLabel; }
			set { Set<string>(() => WorkerPostponementNoneLabel, ref _workerPostponementNoneLabel, value); }
		}

		public virtual string WorkerPostponementNoneDescription
		{
			// The setter stores a template, but the getter formats it, so a value set here should
			// keep a {0} placeholder. Reading this property also triggers the staging date fetch.
			get { return String.Format(_workerPostponementNoneDescription, StagingDate.ToLongDateString()); }
			set { Set<string>(() => WorkerPostponementNoneDescription, ref _workerPostponementNoneDescription, value); }
		}

		private ObservableCollection<EnumInfo<WorkerPostponementPeriod>> WorkerPostponementPeriodOptions
		{
			get
			{
				if (_workerPostponementPeriodOptions == null)
				{
					// Built once from the WorkerPostponementPeriod enum and handed to the wrapper
					// created in Load.
					_workerPostponementPeriodOptions = EnumHelper.GetEnumInfo<WorkerPostponementPeriod>();
				}

				return _workerPostponementPeriodOptions;
			}
		}
		#endregion

		#region IViewModelBase
		public override void Initialise(IView view)
		{
			// Load runs before the base initialisation, so the wrapper, its handler and its
			// validation already exist when the base code runs.
			Load();
			base.Initialise(view);
		}

        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise<A>(view, args);

            // Arguments are only read when they arrive as an object array. The first element is
            // taken as launcher arguments; an element of any other type leaves _launcherArgs null.
            if (args is object[])
            {
                var theSpreadArgs = args as object[];

                if (theSpreadArgs.Length > 0)
                {
                    _launcherArgs = theSpreadArgs[0] as WorkerPostponementLauncherArgs;
                }
            }
        }
        #endregion

        #region Methods
        private void Load()
		{
			WorkerPostponementDTO workerPostponementDTO = _aeService.PostponementOperations.GetWorkerPostponementInformation().Data;
            // Written to the field directly because the property setter ignores assignments while
            // IsInitialised is false.
            _workerPostponement = new WorkerPostponementWrapper(workerPostponementDTO, StagingDate, WorkerPostponementPeriodOptions);
			// The handler is attached before validation is enabled, so any IsValid change raised
			// when validation switches on reaches the view model.
			_workerPostponement.PropertyChanged += new PropertyChangedEventHandler(_workerPostponement_PropertyChanged);
			_workerPostponement.EnableValidation(true);
			RaisePropertyChanged(() => WorkerPostponement);
			RaisePropertyChanged(() => WorkerPostponement.SelectedWorkerPostponementPeriod);
		}

		#region Save Methods
		private void StartSave(object sender, DoWorkEventArgs e)
		{
            // Runs on the background worker's thread. The DTO carries the chosen type plus only
            // the value that type needs: the period for a period choice, the end date for a date
            // choice, and nothing more for no postponement or an unknown type.
            var workerPostponement = new WorkerPostponementDTO
            {
                WorkerPostponementType = WorkerPostponement.WorkerPostponementType,
		    };
            switch (workerPostponement.WorkerPostponementType)
		    {
                case WorkerPostponementType.WorkerPostponementPeriod:
					workerPostponement.WorkerPostponementPeriod = WorkerPostponement.WorkerPostponementPeriod;
		            break;

                case WorkerPostponementType.WorkerPostponementDate:
					workerPostponement.WorkerPostponementEndDate = WorkerPostponement.WorkerPostponementEndDate;
		            break;

                case WorkerPostponementType.WorkerPostponementNone:
		        default:
			            break;
            }

            // True only when launcher arguments exist and AllEmployees is true. A null
            // _launcherArgs yields null, which compares as false.
            bool applyPostponementToAllEmployees = _launcherArgs?.AllEmployees == true;

			// The service result reaches FinishSave through e.Result.
			e.Result = _aeService.PostponementOperations.SetWorkerPostponementInformation(CommandOperation.Add, workerPostponement, applyPostponementToAllEmployees);
		}

		private void FinishSave(object sender, RunWorkerCompletedEventArgs e)
		{
			StopBackgroundWorker(false);
			// Handlers are removed here because OnSave adds them on every save. Leaving them
			// attached would run StartSave and FinishSave twice on the next save.
			_backgroundWorker.DoWork -= new DoWorkEventHandler(StartSave);
			_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(FinishSave);
			string messageText = string.Empty;
			MessageTypeEnum messageType = MessageTypeEnum.Information;
			// A worker error, or a result with validation entries, shows an error message. A
			// result that is not an IResult leaves the text empty, so no dialog appears and the
			// window closes at once.
			if (e.Error == null)
			{
				IResult opResult = e.Result as IResult;
				if (opResult != null)
				{
					if (opResult.Validation.Count == 0)
					{
						// Only a result with no validation entries commits the wrapper and marks
						// the launcher arguments complete.
						WorkerPostponement.Save();

                        if(_launcherArgs != null)
                            _launcherArgs.IsComplete = true;

                        // The message is chosen first by whether all employees were targeted, then
                        // by the program identifier. Within each branch it depends on whether no
                        // postponement was chosen.
                        if (_launcherArgs != null && _launcherArgs.AllEmployees)
                        {
                            messageText = WorkerPostponement.WorkerPostponementNoneChecked ? "You’ve chosen not to apply worker postponement to your employees. You must ensure you assess them for automatic enrolment on your duty start date." : "You’ve successfully applied worker postponement. When you access the Pension Assessment option on your deferral date, the Pensions Module automatically assesses your employees.\r\n\r\nYou must send correspondence to your employees within six weeks of your duty start date to inform them you’ve applied postponement. You can do this in the next step, Send pension correspondence.";
                        }
                        else
						{
						    if (ProductIdentifier.Instance.ProgramId == ProgramIdentifier.AEBundled)
						    {
							    messageText = WorkerPostponement.WorkerPostponementNoneChecked ? "You’ve chosen not to apply worker postponement to your employees. You must ensure you assess them for automatic enrolment on your duty start date." : "You’ve successfully applied worker postponement. When you access the Pension Assessment option on your deferral date, the Pensions Module automatically assesses your employees.\r\n\r\nYou must send correspondence to your employees within six weeks of your duty start date to inform them you’ve applied postponement.";
						    }
						    else
						    {
							    messageText = WorkerPostponement.WorkerPostponementNoneChecked
								    ? "You’ve chosen not to apply worker postponement, therefore you’re required to assess your employees on your duty start date."
								    : "You’ve successfully applied worker postponement. When you access Pension Assessment on your deferral date, VallaZo Pensions Module automatically assesses your employees.\r\n\r\nYou must send correspondence to your employees within six weeks of your duty start date to inform them you’ve applied postponement. You can do this using the Send Pension Correspondence option.";
						    }
                        }
                    }
					else
					{
						messageText = "An unexpected problem has occurred.  Please contact Sage Customer Support if this problem persists.";
						messageType = MessageTypeEnum.Error;
					}
				}
			}
			else
			{
				messageText = "An unexpected problem has occurred.  Please contact Sage Customer Support if this problem persists.";
				messageType = MessageTypeEnum.Error;
			}
			Action<MessageArgs> postSave = null;
			postSave = (ma) =>
			{
				// IsCancellable must be true again before the close request, because OnClosing
				// refuses to close while it is false. This runs after the user dismisses the
				// message, even an error message, or straight away when there is no message.
				IsCancellable = true;
				OnRequestClose(result => { });
			};
			if (messageText.Length > 0)
			{
				_dialogService.ShowMessage(View, new MessageArgs(messageType, ResourceHelper.GetString("ModuleName"), messageText, postSave, MessageBoxButton.OK));
			}
			else
			{
				postSave(null);
			}
		}
		#endregion

		#region Cancel Methods
		protected override bool CanCancel()
		{
			return base.CanCancel();
		}
		#endregion

		#region SaveMethods
		protected override void OnSave()
		{
			// Blocks closing while the save runs; FinishSave restores this flag before closing.
			IsCancellable = false;

            _backgroundWorker.DoWork += StartSave;
            _backgroundWorker.RunWorkerCompleted += FinishSave;
            StartBackgroundWorker(null);
		}
		#endregion

		#region Closing
		public override void OnClosing(Action<bool> closingAction)
		{
			bool canClose = true;
			// IsCancellable is false while a save is in progress, so closing is refused.
			if (IsCancellable)
			{
				Action tidyUpAction = () => { _workerPostponement.PropertyChanged -= new PropertyChangedEventHandler(_workerPostponement_PropertyChanged); };
				// With unsaved changes the answer arrives later from the dialog. This method
				// returns at once, and closingAction is called from the callback. Yes undoes all
				// edits, runs the base closing logic, detaches the handler and allows the close;
				// No keeps the window open.
				if (WorkerPostponement.HasChanged)
				{
					Action <MessageArgs> postCheckAction = (ma) =>
					{
						canClose = ma.Result == MessageResultEnum.Yes;
						if (canClose)
						{
							WorkerPostponement.UndoAll(false);
							base.OnClosing(null);
							tidyUpAction();
						}
						closingAction(canClose);
					};
					_dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), "Are you sure you want to cancel?  All your changes will be lost", postCheckAction, MessageBoxButton.YesNo));
					return;
				}
				else
				{
					// No changes: detach the wrapper handler and allow the close.
					tidyUpAction();
				}
			}
			else
			{
				canClose = false;
			}
			closingAction(canClose);
		}
		#endregion
		#endregion
	}
}
