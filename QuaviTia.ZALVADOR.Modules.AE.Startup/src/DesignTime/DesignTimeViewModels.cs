/*
 * Supplies the view models a designer binds to, through one lazily created shared instance.
 * RegisterTypes adds the base registrations, maps ISLSSoftware and IAppServiceAE to their
 * design-time classes, registers the default view lookup service, and then has a HillValley module
 * fill the container using this object as the locator. Each view model property then resolves its
 * type from the global ServiceLocator, so these registrations must be in place before any property
 * is read.
 */
using AECommon.DesignTime;
using AE.HillValley.ViewModels;
using AE.HillValley.ViewModels.Stages;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.DesignTime;
using Common.UI.Interfaces;
using Druid.MVVM.WPF;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using QuaviTia.SSDP.SLS.Core;
using CommonServiceLocator;

namespace AE.HillValley.DesignTime
{
	public class DesignTimeViewModels : DesignTimeViewModelsBase
	{
	    #region Constructors

        /// <summary>
        /// Kept private so that Instance is the only way to obtain this class.
        /// </summary>
        private DesignTimeViewModels() { }

	    private static DesignTimeViewModels _instance;

	    /// <summary>
	    /// Built on the first read and returned again on every later read.
	    /// </summary>
	    public static DesignTimeViewModels Instance => _instance ?? ( _instance = new DesignTimeViewModels() );
	    #endregion Constructors

	    #region Override Methods

	    /// <summary>
	    /// After its own registrations, the method hands this object, cast to IViewModelLocator, to
	    /// a new HillValley module so that it can register the module's view models.
	    /// </summary>
	    public override void RegisterTypes()
	    {
	        // The base registrations go in first, and the AE-specific services are added after
	        // them.
	        base.RegisterTypes();

	        Register<ISLSSoftware, DesignTimeSLS>();
	        Register<IAppServiceAE, DesignTimeAppServiceAE>();

	        // NB - We will temporarily enforce the base IViewLookupService but in real time this comes through Druid
	        Register<IViewLookupService, DefaultViewLookupService>();

		    // NB - the following line just sets up the locator in the absence of Druid/Basil/Moduli Processing
	        ((IModuleExtension) new HillValley()).InitialiseContainer( (IViewModelLocator)this );

	    }
	    #endregion Override Methods

	    #region Main

	    /// <summary>
	    /// Resolved on every read rather than stored, so whether the same object comes back depends
	    /// on how the container registered it.
	    /// </summary>
	    public MainViewModel Main => ServiceLocator.Current.GetInstance<MainViewModel>();

	    #endregion Main

	    #region Welcome

	    public HelloViewModel Hello => ServiceLocator.Current.GetInstance<HelloViewModel>();

	    #endregion Welcome

	    #region Placeholders (Two plain VM's...)

	    public FutureWorkflowViewModel FutureWorkflow => ServiceLocator.Current.GetInstance<FutureWorkflowViewModel>();

	    public NotYetImplementedViewModel NotYetImplemented => ServiceLocator.Current.GetInstance<NotYetImplementedViewModel>();

	    #endregion Placeholders

        #region Common VMs

	    public StageTaskListViewModel StageTaskList => ServiceLocator.Current.GetInstance<StageTaskListViewModel>();

	    public GrantAccessViewModel GrantAccess => ServiceLocator.Current.GetInstance<GrantAccessViewModel>();

	    #endregion Common VMs

	    #region Setup VMs

	    public SetupPensionSchemesViewModel SetupPensionSchemes => ServiceLocator.Current.GetInstance<SetupPensionSchemesViewModel>();

	    public ConfirmNonUKWorkersViewModel ConfirmNonUKWorkers => ServiceLocator.Current.GetInstance<ConfirmNonUKWorkersViewModel>();

	    public SetupPayElementsViewModel PayElements => ServiceLocator.Current.GetInstance<SetupPayElementsViewModel>();

	    #endregion Setup VMs

	    #region Processing VMs

	    public ManualOrNoneViewModel ManualOrNone => ServiceLocator.Current.GetInstance<ManualOrNoneViewModel>();

	    public PostponeOrAssessViewModel PostponeOrAssess => ServiceLocator.Current.GetInstance<PostponeOrAssessViewModel>();

        #endregion Processing VMs

        #region Analyse Pay Element VMs
        /// <summary>
        /// Like the properties above, this resolves only if a registration for the type exists.
        /// </summary>
        public OrganiseDataViewModel OrganiseData => ServiceLocator.Current.GetInstance<OrganiseDataViewModel>();

        public RestoreDataViewModel RestoreData => ServiceLocator.Current.GetInstance<RestoreDataViewModel>();
        #endregion Analyse Pay Element VM's
    }
}
