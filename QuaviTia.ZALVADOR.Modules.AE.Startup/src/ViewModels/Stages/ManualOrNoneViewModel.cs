/*
 * Decision stage view model. On Initialise it reads the TPR staging date from the auto-enrolment
 * settings service. It also asks the main view model's current workflow whether critical changes
 * were made. Once they were, the stage is no longer editable and Previous is hidden.
 */
namespace AE.HillValley.ViewModels.Stages
{
	using System;
	using Autoenrolment.AppServices.Interfaces;
	using Common.UI.ViewModel;
	using Druid.MVVM.WPF.Services;
	using Druid.MVVM.WPF.View;
	using Druid.MVVM.WPF.ViewModel;
	using UK.Payroll.Common.Theme;

	public class ManualOrNoneViewModel : DecisionStageViewModelBase
	{
		private DateTime? _stagingDate;
		private readonly IViewModelLocator _viewModelLocator;
		private readonly IAppServiceAE _ae;

		public ManualOrNoneViewModel(INavigationService ns,IViewModelLocator vml, IAppServiceAE ae) : base(ns)
		{
			_viewModelLocator = vml;
			_ae = ae;
		}

		public override void Initialise(IView view)
		{
			base.Initialise(view);
			_stagingDate = _ae.SettingsOperations.GetPostStagingDateDetails().Data.TPRStagingDate;

			var mainVm = _viewModelLocator.Resolve<MainViewModel>();
			if (mainVm != null)
			{
				CriticalInfoSaved = mainVm.CurrentWorkflowViewModel.HasMadeCriticalChanges();
			}
		}

		/// <summary>
		/// Fills the resource format text with the staging date. A null date fills the placeholder
		/// with an empty string.
		/// </summary>
		public string ManualOrNoneText2 => string.Format(
			ResourceHelper.GetString("ManualOrNone2TextFormat"),
			_stagingDate);

		public bool CriticalInfoSaved { get; set; }

		public bool IsEditable => !CriticalInfoSaved;

		/// <summary>
		/// Assignments are ignored; the getter combines the base flag with IsEditable on every
		/// read.
		/// </summary>
		public override bool CanShowPrevious
	    {
            get { return base.CanShowPrevious && IsEditable; }
	        set { }
	    }
    }
}
