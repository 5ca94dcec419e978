/*
 * Decision stage offering pension provider setup or carrying on. Initialise reads the
 * critical-changes flag from the main view model and loads the provider list from the providers
 * service. OnViewActivated then shows one error dialog per invalid provider, but only when the
 * product has PDX access. Like the other decision stages, it blocks Previous once critical changes
 * exist.
 */
namespace AE.HillValley.ViewModels.Stages
{
	using System.Collections.Generic;
	using System.Windows;
	using Common.UI.ViewModel;
	using Common.UI.Helpers;
	using Common.UI.Workflow.Persistence;
	using Common.UI.Workflow.WorkflowModel;
	using Druid.MVVM.WPF.Services;
	using Druid.MVVM.WPF.View;
	using Druid.MVVM.WPF.ViewModel;
	using GalaSoft.MvvmLight.Command;
	using PensionProviders.AppServices.Interfaces;
	using SDK.API.Interfaces;
	using UK.Payroll.Common.Theme;
	using Helpers = Common.UI.Helpers;

	public class SetupPDXOrContinueViewModel : DecisionStageViewModelBase
	{
		private readonly IViewModelLocator _viewModelLocator;
		private readonly IAppServiceProviders _pdxService;

		private readonly IDialogService _dialogService;
		private ICollection<ProviderDTO> _providers;
		
		public SetupPDXOrContinueViewModel(
			INavigationService ns, 
			IViewModelLocator vml, 
			IDialogService ds, 
			IAppServiceProviders ps) : base(ns)
		{
			_viewModelLocator = vml;
			_dialogService = ds;
			_pdxService = ps;
		}

		public override void Initialise(IView view)
		{
			base.Initialise(view);
			var mainVm = _viewModelLocator.Resolve<MainViewModel>();
			if (mainVm != null)
			{
				CriticalInfoSaved = mainVm.CurrentWorkflowViewModel.HasMadeCriticalChanges();
			}

			// Starts from an empty list, so Providers is non-null for OnViewActivated in three
			// cases: the service is absent, the call fails, or it returns no data.
			_providers = new List<ProviderDTO>();
			if (_pdxService != null)
			{
				var result = _pdxService.ProviderOperations.GetProviders();
				if (!result.Validation.Succeeded)
				{
					_dialogService.ShowMessage(view, new MessageArgs(MessageTypeEnum.Error,
						"Error",
						"There was a problem retrieving the list of providers.", MessageBoxButton.OK));
					// On failure the empty list is kept, so OnViewActivated later reports no
					// provider errors.
					return;
				}

				if (result.Data != null)
				{
					this.Providers = result.Data;
				}
			}
		}

		private bool _hasProvider;

		private int? _helpId;

		protected override void OnViewActivated()
		{
			if (ProductIdentifier.Instance.AccessToPDX)
			{

				// Each invalid provider gets its own dialog, titled with the module name and the
				// provider's friendly name. For example, three invalid providers give three
				// dialogs.
				foreach (ProviderDTO provider in this.Providers)
				{
					if (!provider.Valid)
					{
						// Show the message, as the provider is not valid.
						_dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error,
							ResourceHelper.GetString("ModuleName") + " - " + provider.friendlyName,
							provider.Error, MessageBoxButton.OK));
					}
				}
			}
		}

		public int HelpId
		{
			get
			{
				if (!_helpId.HasValue)
				{
					_helpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.SetupPdxOrContinue");
				}

				return _helpId.Value;
			}
			set => this.Set("HelpId", ref _helpId, value);
		}

		public bool CriticalInfoSaved { get; set; }

		public bool IsEditable => !CriticalInfoSaved;

		public override bool CanShowPrevious
		{
			get { return base.CanShowPrevious && IsEditable; }
			set { }
		}

		public bool HasProvider
		{
			get => _hasProvider;
            set
            {
	            // CanMoveNext is re-notified only when the value really changes, so bindings
	            // re-read it then.
	            if (Set(() => HasProvider, ref _hasProvider, value))
	            {
					RaisePropertyChanged(()=>CanMoveNext);
	            }
            }
		}

		public ICollection<ProviderDTO> Providers
		{
			get { return _providers; }
			private set { _providers = value; }
		}

		public RelayCommand<string> LaunchUrlCommand
		{
			get
			{
				// A new command is built on every read; it passes the bound string to
				// WebNavHelper.NavigateTo.
				return new RelayCommand<string>(uri => WebNavHelper.NavigateTo(uri));
			}
		}

	}
}
