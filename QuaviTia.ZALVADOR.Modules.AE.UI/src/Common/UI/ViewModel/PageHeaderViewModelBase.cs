/*
 * Base view model for pages that show a header with a title, prompt, help page and two context
 * lines, a notifications card of alerts and reminders, a footer message area, and print, email and
 * export commands. On initialisation the header text comes from resources, and the context lines
 * are filled from the service's process date and tax period. Notifications are loaded lazily the
 * first time Alerts or Reminders is read. They are cached in a static field shared by every
 * instance and cleared by RefreshNotifications. The three commands call virtual no-op actions;
 * derived pages override these, usually passing a report name and items to the report helper along
 * with the current process date.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;

using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Reporting;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Wrappers;

using GalaSoft.MvvmLight.Command;

using SDK.API.Interfaces.Enumerations;

using UK.Payroll.Common.Theme;

using lanbeLix;

namespace Common.UI.ViewModel
{
	public class PageHeaderViewModelBase : PersistingViewModel
	{
		protected readonly IAppServiceAE _aeService;
		protected readonly IDialogService _dialogService;
		protected readonly IReportHelperService _reportHelperService;
		/// <summary>
		/// These placeholder values stay visible until a derived page assigns real text. The
		/// context placeholders are replaced by SetDefaultContext during initialisation.
		/// </summary>
		private string _title = "[Title Required]";
		private string _pagePrompt = "[Page Prompt Required]";
		private WebPage _helpId = WebPage.PensionCentreV20_Welcome;
		private string _context1 = "[Context 1 Required]";
		private string _context2 = "[Context 2 Required]";
		private readonly FooterMessagesViewModel _footerMessages;

		#region Notifications Card Data
		private bool _loadingNotifications;
		/// <summary>
		/// Alerts and Reminders return this when nothing is loaded, so bindings and the count
		/// properties never enumerate null.
		/// </summary>
		private readonly List<NotificationWrapper> EMPTY_NOTIFICATION_LIST = new List<NotificationWrapper>();
		/// <summary>
		/// Static, so the loaded list is shared by all instances of this class and its subclasses,
		/// and clearing it in RefreshNotifications affects each of them.
		/// </summary>
		private static IEnumerable<NotificationWrapper> _notificationWrappers;
		#endregion

		#region Exports Command Data
		private ICommand _printCommand;
		private ICommand _emailCommand;
		private ICommand _exportCommand;
		#endregion

		public PageHeaderViewModelBase(Druid.MVVM.WPF.Services.INavigationService viewService,
			IAppServiceAE aeService,
			IDialogService dialogService,
			IReportHelperService reportHelperService)
			: base(viewService)
		{
			_aeService = aeService;
            _dialogService = dialogService;
			_footerMessages = new FooterMessagesViewModel();
			_reportHelperService = reportHelperService;
		}

		protected override void OnInitialised(Druid.MVVM.WPF.Common.InitialisedEventArgs e)
		{
			base.OnInitialised(e);
			HeaderText = ResourceHelper.GetString("ModuleName");
			SetDefaultContext();
		}

		/// <summary>
		/// If the service reports no process date, both context lines become empty strings,
		/// replacing the placeholders. Example: a process date on the 5th of April gives "Process
		/// Date: 05 April", with the month name in the current culture, and a tax date with Month 3
		/// and Week 10 gives "Month 3 week 10".
		/// </summary>
		protected virtual void SetDefaultContext()
		{
			string context1 = string.Empty;
			string context2 = string.Empty;

			DateTime? processDate = _aeService.PaymentOperations.GetProcessDate().Data;

			if (processDate.HasValue)
			{
				context1 = string.Format("Process Date: {0}", processDate.Value.ToString("dd MMMM"));

				TaxDateDTO taxDate = _aeService.PaymentOperations.TaxDate(processDate.Value).Data;

				context2 = string.Format("Month {0} week {1}", taxDate.Month, taxDate.Week);
			}

			Context1 = context1;
			Context2 = context2;
		}

		public virtual string Title
		{
			get { return _title; }
			set
			{
				_title = value;
				RaisePropertyChanged(() => Title);
			}
		}

		public virtual string PagePrompt
		{
			get { return _pagePrompt; }
			set
			{
				_pagePrompt = value;
				RaisePropertyChanged(() => PagePrompt);
			}
		}

		public virtual WebPage HelpId
		{
			get { return _helpId; }
			set
			{
				_helpId = value;
				RaisePropertyChanged(() => HelpId);
			}
		}

		public virtual string Context1
		{
			get { return _context1; }
			set
			{
				_context1 = value;
				RaisePropertyChanged(() => Context1);
			}
		}

		public virtual string Context2
		{
			get { return _context2; }
			set
			{
				_context2 = value;
				RaisePropertyChanged(() => Context2);
			}
		}

		private IEnumerable<NotificationWrapper> NotificationWrappers
		{
			get
			{
				// If this getter is re-entered while a load is running, the flag makes it return
				// the cached value instead of starting a second load.
				if (_notificationWrappers == null && _loadingNotifications == false)
				{
					_loadingNotifications = true;

					_notificationWrappers = LoadNotificationWrappers();

					// The counts and flags are derived from the cached list, so bindings are told
					// to re-read them once it is filled.
					RaisePropertyChanged(() => HasAlerts);
					RaisePropertyChanged(() => HasJustReminders);
					RaisePropertyChanged(() => HasNoAlertsOrReminders);
					RaisePropertyChanged(() => AlertCount);
					RaisePropertyChanged(() => ReminderCount);

					_loadingNotifications = false;
				}
				return _notificationWrappers;
			}
		}

		protected void RefreshNotifications()
		{
			// Clearing the cache and announcing Alerts and Reminders makes bindings re-read them,
			// which triggers a fresh load through NotificationWrappers.
			_notificationWrappers = null;

			RaisePropertyChanged(() => NotificationWrappers);
			RaisePropertyChanged(() => Alerts);
			RaisePropertyChanged(() => Reminders);
		}

		protected override void OnViewActivated()
		{
			base.OnViewActivated();
			FooterMessages.Initiate();
		}

		/// <summary>
		/// Union drops notifications that are equal under NotificationDTO's default equality, so
		/// one present in both lists appears once. If either service call returns null Data, Union
		/// throws ArgumentNullException.
		/// </summary>
		private IEnumerable<NotificationWrapper> LoadNotificationWrappers()
		{
			// Load the global list of Alerts and Reminders
			IEnumerable<NotificationDTO> notificationDTOs = _aeService.AssessmentOperations.GetSystemAlertsAndReminders().Data;

			// Add the employee Alerts and Reminders to the global list
			notificationDTOs = notificationDTOs.Union(_aeService.AssessmentOperations.GetEmployeeAlertsAndReminders().Data);

			// For each NotificationDTO create a NotificationWrapper
			return WrapperFactory.WrapObjects<NotificationWrapper, NotificationDTO>(notificationDTOs);
		}

		public int AlertCount
		{
			get
			{
				// The counts re-filter the cached list on every read; they are not stored.
				return Alerts.Count();
			}
		}

		public IEnumerable<NotificationWrapper> Alerts
		{
			get
			{
                if (NotificationWrappers != null)
                    return NotificationWrappers.Where(n => n.NotificationType == NotificationType.Alert);
                return EMPTY_NOTIFICATION_LIST;
			}
		}

		public IEnumerable<NotificationWrapper> Reminders
		{
			get
			{
                if (NotificationWrappers != null)
				    return NotificationWrappers.Where(n => n.NotificationType == NotificationType.Reminder);
                return EMPTY_NOTIFICATION_LIST;
			}
		}

		public int ReminderCount
		{
			get
			{
				return Reminders.Count();
			}
		}

		public bool HasAlerts
		{
			get
			{
				return (AlertCount > 0);
			}
		}

		public bool HasJustReminders
		{
			get
			{
				// Alerts take precedence: with one alert and two reminders this is false and
				// HasAlerts is true.
				return !HasAlerts && ReminderCount > 0;
			}
		}

		public bool HasNoAlertsOrReminders
		{
			get
			{
				return AlertCount == 0 && ReminderCount == 0;
			}
		}

		public ICommand PrintCommand
		{
			get
			{
				if (_printCommand == null)
				{
					// The command is created once, on first read. With no CanExecute delegate it
					// is always enabled, and it runs the virtual DoPrint.
					_printCommand = new RelayCommand(DoPrint);
				}
				return _printCommand;
			}
		}

		public ICommand EmailCommand
		{
			get
			{
				if (_emailCommand == null)
				{
					_emailCommand = new RelayCommand(DoEmail);
				}
				return _emailCommand;
			}
		}

		public ICommand ExportCommand
		{
			get
			{
				if (_exportCommand == null)
				{
					_exportCommand = new RelayCommand(DoExport);
				}
				return _exportCommand;
			}
		}

		/// <summary>
		/// Queries the service on every read rather than caching, so report actions use the process
		/// date that is current when they run.
		/// </summary>
		protected DateTime? ProcessDate
		{
			get
			{
				return _aeService.PaymentOperations.GetProcessDate().Data;
			}
		}

		public void AddFooterMessage(MessageTypeEnum messageType, string message)
		{
			FooterMessages.AddMessage(new FooterMessage() { Message = message, MessageType = messageType });
		}

		public FooterMessagesViewModel FooterMessages
		{
			get { return _footerMessages; }
		}

		/// <summary>
		/// Footer messages are started when the view is activated and terminated here, before the
		/// base close logic runs.
		/// </summary>
		public override void OnClosed()
		{
			FooterMessages.Terminate();
			base.OnClosed();
		}

		#region Exports Command Action
		/// <summary>
		/// No-op defaults; derived pages override these and usually call the generic overloads
		/// below.
		/// </summary>
		protected virtual void DoPrint() { }

		protected virtual void DoEmail() { }

		protected virtual void DoExport() { }

		/// <summary>
		/// Passes the current ProcessDate, which may be null, to the report helper together with
		/// the report name and items.
		/// </summary>
		protected void DoPrint<T>(string reportName, IEnumerable<T> reportItems)
		{
			_reportHelperService.DoPrint(ProcessDate, reportName, reportItems);
		}

		protected void DoEmail<T>(string reportName, IEnumerable<T> reportItems)
		{
			_reportHelperService.DoEmail(ProcessDate, reportName, reportItems);
		}

		protected void DoExport<T>(string reportName, IEnumerable<T> reportItems)
		{
			_reportHelperService.DoExport(ProcessDate, reportName, reportItems);
		}
		#endregion

	}
}
