/*
 * Common base for workflow stage view models. It captures the StageViewModelArgs passed to
 * Initialise and holds the navigation flags, which raise change notification. Derived stages
 * override these flags or combine them with their own state.
 */
namespace AE.HillValley.ViewModels.Stages
{
	using Common.UI.Workflow.WorkflowModel;
	using Druid.MVVM.WPF.Services;
	using Druid.MVVM.WPF.View;
	using Druid.MVVM.WPF.ViewModel;

	public class StageViewModelArgs
	{
		public Stage Stage { get; set; }
		public WorkflowViewModelBase ParentViewModel { get; set; }
	}

	public class StageViewModelBase : ViewModelBase
	{
		/// <summary>
		/// The navigation flags default to true, except CanShowFinish, which starts false.
		/// </summary>
		private bool _canMoveNext = true;
		private bool _canShowNext = true;
		private bool _canMovePrevious = true;
		private bool _canShowPrevious = true;
		private bool _canShowClose = true;

		private bool _canShowFinish;

		protected StageViewModelArgs Args;
		protected INavigationService NavigationService;
		public StageViewModelBase(INavigationService ns) : base(ns)
		{
			NavigationService = ns;
		}

		public override void Initialise<T>(IView view, T args)
		{
			// Args is null when the argument is not a StageViewModelArgs. It is assigned before
			// the base call, so it is already set for anything that call triggers.
			Args = args as StageViewModelArgs;
			base.Initialise(view,args);
		}


		public virtual bool CanMoveNext
		{
			get { return _canMoveNext; }
			set { Set(()=> CanMoveNext, ref _canMoveNext, value); }
		}
		public virtual bool CanMovePrevious
		{
			get { return _canMovePrevious; }
			set { Set(() => CanMovePrevious, ref _canMovePrevious, value); }
		}
		public virtual bool CanShowNext
		{
			get { return _canShowNext; }
			set { Set(() => CanShowNext, ref _canShowNext, value); }
		}
		public virtual bool CanShowPrevious
		{
			get { return _canShowPrevious; }
			set { Set(() => CanShowPrevious, ref _canShowPrevious, value); }
		}
		public virtual bool CanShowClose
		{
			get { return _canShowClose; }
			set { Set(() => CanShowClose, ref _canShowClose, value); }
		}

		public virtual bool CanShowFinish
		{
			get => _canShowFinish;
            set => Set(() => CanShowFinish, ref _canShowFinish, value);
		}

		/// <summary>
		/// Stages show breadcrumbs unless a derived class overrides this.
		/// </summary>
		public virtual bool ShowBreadCrumbs => true;
	}
}
