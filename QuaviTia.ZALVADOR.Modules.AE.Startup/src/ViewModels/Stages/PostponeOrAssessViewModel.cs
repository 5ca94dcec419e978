/*
 * Decision stage view model that hides Previous once the current workflow reports critical
 * changes. It also exposes a help topic id read from resources.
 */
namespace AE.HillValley.ViewModels.Stages
{
	using Common.UI.ViewModel;
	using Druid.MVVM.WPF.Services;
	using Druid.MVVM.WPF.View;
	using Druid.MVVM.WPF.ViewModel;
	using UK.Payroll.Common.Theme;

	public class PostponeOrAssessViewModel : DecisionStageViewModelBase
	{
		private readonly IViewModelLocator _viewModelLocator;
		private int? _helpId;

		public PostponeOrAssessViewModel(INavigationService ns, IViewModelLocator vml) : base(ns)
		{
			_viewModelLocator = vml;
		}

		public override void Initialise(IView view)
		{
			base.Initialise(view);
			var mainVm = _viewModelLocator.Resolve<MainViewModel>();
			if (mainVm != null)
			{
				CriticalInfoSaved = mainVm.CurrentWorkflowViewModel.HasMadeCriticalChanges();
			}
		}

		public int HelpId
		{
			get
			{
				// Read from the resource key on first access and then cached. A value assigned
				// through the setter wins, because the cache already holds a value.
				if (!_helpId.HasValue)
				{
					_helpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.PostponeOrAssess");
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
	}
}
