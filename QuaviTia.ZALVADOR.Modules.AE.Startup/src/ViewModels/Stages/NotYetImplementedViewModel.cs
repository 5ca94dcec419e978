/*
 * Placeholder stage that shows a stage description and error text. Callers pass an NyiArgs to
 * Initialise. When running in the designer, the constructor fills in sample text instead.
 */
namespace AE.HillValley.ViewModels.Stages
{
	using Common.UI.ViewModel;
	using Druid.MVVM.WPF.Services;
	using GalaSoft.MvvmLight;
    using Druid.MVVM.WPF.View;

	/// <summary>
	/// Payload for Initialise. It is not a StageViewModelArgs, so the base class leaves Args null
	/// when this type is passed.
	/// </summary>
	public class NyiArgs
	{
        public string StageDescription { get; set; }
        public string ErrorInfo { get; set; }
    }
	public class NotYetImplementedViewModel : StageViewModelBase
	{
		private string _description = string.Empty;
        private string _errorInfo = string.Empty;

        public NotYetImplementedViewModel(INavigationService ns) : base(ns)
		{
			if (IsInDesignModeStatic)
			{
                this.Description = "Example";
                this.ErrorInfo = "This is an example of a long error that might have occurred. The message could be long. Really long, but probably won't make much sense.";
            }
		}

		public override void Initialise<T>(IView view, T args)
		{
            base.Initialise(view,args);
			// Any other argument type leaves both texts unchanged, which means empty strings
			// outside design mode.
			if (args is NyiArgs)
			{
                NyiArgs a = (args as NyiArgs);
                this.Description = a.StageDescription;
                this.ErrorInfo = a.ErrorInfo;
            }
        }

		public string ErrorInfo
		{
            get { return _errorInfo; }
            set { Set(() => this.ErrorInfo, ref _errorInfo, value); }
        }
        
		public string Description
		{
			get { return _description; }
			set { Set(() => this.Description, ref _description, value); }
		}
	}
}
