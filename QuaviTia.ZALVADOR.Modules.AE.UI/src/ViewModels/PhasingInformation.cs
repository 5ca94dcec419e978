/*
 * Supplies the view models for the phasing information screens. A base class loads the phasing
 * legislation for the tax year named in its navigation arguments and exposes the minimum
 * contribution rates from it. Critical, warning and settings variants build guidance text from
 * resource strings around those figures. Initialise must run before any rate or guidance property
 * is read, because they all dereference the legislation it loads. The manage command opens the
 * management view with the same PhasingArgs instance and then closes this view, so both screens
 * share one state object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using UK.Payroll.Common.Theme;

namespace AE.UI.ViewModels
{
    public abstract class PhasingInformationBaseViewModel : ViewModelBase
    {
        protected readonly IAppServiceAE _aeService;
        private LegislationDTO _legislation;
        private RelayCommand _moreDetailsCommand;
        private RelayCommand _managePhasingCommand;
        private RelayCommand _closeCommand;

        public PhasingInformationBaseViewModel(INavigationService ns, IAppServiceAE aeService) : base(ns)
        {
            _aeService = aeService;
            HeaderText = ResourceHelper.GetString("ModuleName");
            ShowInTaskbar = true;
        }

        public override void Initialise(IView view)
        {
            // The legislation is loaded before base.Initialise and DoInitialise run, so the rate
            // properties can already be read during both. Data is taken without checking the
            // result's validation. TaxYearEnd goes through the hard cast in PhasingArgs, so the
            // arguments must already be a PhasingArgs.
            _legislation = _aeService.PhasingOperations.GetPhasingLegislation(TaxYearEnd).Data;
            base.Initialise(view);

            DoInitialise(view);
        }

        /// <summary>
        /// Takes the year of the legislation's end of tax year minus one; for example, an
        /// EndOfTaxYear in 2019 gives 2018.
        /// </summary>
        public int NextTaxYearStart => _legislation.EndOfTaxYear.Year - 1;
        public double EmployerContribution => _legislation.AeMinimumErContribution;
        /// <summary>
        /// The employee share is the total minimum less the employer minimum; for example, a total
        /// of 8 and an employer rate of 3 give 5.
        /// </summary>
        public double EmployeeContribution => _legislation.AeMinimumTotalContribution - _legislation.AeMinimumErContribution;
        public double TotalContribution => _legislation.AeMinimumTotalContribution;

        [ExcludeFromCodeCoverage]
        public ICommand MoreDetailsCommand => _moreDetailsCommand ?? (_moreDetailsCommand = new RelayCommand(() => AEWebRedirectHelper.Launch($"{ResourceHelper.GetString("RedirectUriPrefix")}{ResourceHelper.GetString("Help.PensionCentre.Phasing")}", ResourceHelper.GetString("ModuleTitle"))));

        /// <summary>
        /// The same PhasingArgs object is handed on, so a ManagementCancelled flag set by the
        /// management view can be read by any holder of that instance. This view is then closed
        /// through CloseCommand.
        /// </summary>
        public ICommand ManagePhasingCommand => _managePhasingCommand ?? (_managePhasingCommand = new RelayCommand(() =>
        {
            ShowViewModel<PhasingManagementViewModel, PhasingArgs>(PhasingArgs);
            CloseCommand.Execute(null);
        }));

        /// <summary>
        /// Always executable; the close callback ignores its result.
        /// </summary>
        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new RelayCommand(() =>
        {
            OnRequestClose(result => { });
        }, () =>
        {
            return true;
        }));

        /// <summary>
        /// Hook for subclasses that runs after the legislation is loaded and after base
        /// initialisation.
        /// </summary>
        protected virtual void DoInitialise(IView view)
        {
        }

        protected DateTime TaxYearEnd => PhasingArgs.PhasingState.TaxYearEnd;

        /// <summary>
        /// Hard cast, so arguments of any other type throw here rather than yielding null.
        /// </summary>
        protected PhasingArgs PhasingArgs => (PhasingArgs)_arguments;

        /// <summary>
        /// Never assigned in the base class, so it reads 0 unless a subclass overrides it, as
        /// PhasingSettingsViewModel does not.
        /// </summary>
        public virtual int HelpId { get; }
    }

    [ExcludeFromCodeCoverage]
    public class PhasingInformationCriticalViewModel : PhasingInformationBaseViewModel
    {
        public PhasingInformationCriticalViewModel(INavigationService ns, IAppServiceAE aeService) : base(ns, aeService)
        {
        }

        public string GuidanceTextOne => ResourceHelper.GetString("Phasing.InformationCritical.Guidance.One");
        public string GuidanceTextTwo => ResourceHelper.GetString("Phasing.InformationCritical.Guidance.Two");
        /// <summary>
        /// NextTaxYearStart is the only format argument for this resource string.
        /// </summary>
        public string GuidanceTextThree => string.Format(ResourceHelper.GetString("Phasing.InformationCritical.Guidance.Three"), NextTaxYearStart);

        /// <summary>
        /// Get the webhelp Id
        /// </summary>
        public override int HelpId => ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Phasing.Message.Critical");
    }

    [ExcludeFromCodeCoverage]
    public class PhasingInformationWarningViewModel : PhasingInformationBaseViewModel
    {
        public PhasingInformationWarningViewModel(INavigationService ns, IAppServiceAE aeService) : base(ns, aeService)
        {
        }

        public string GuidanceTextOne => string.Format(ResourceHelper.GetString("Phasing.InformationWarning.Guidance.One"), NextTaxYearStart);
        public string GuidanceTextTwo => ResourceHelper.GetString("Phasing.InformationWarning.Guidance.Two");
        public string GuidanceTextThree => ResourceHelper.GetString("Phasing.InformationWarning.Guidance.Three");
        public string GuidanceTextFour => ResourceHelper.GetString("Phasing.InformationWarning.Guidance.Four");
        public string GuidanceTextFive => ResourceHelper.GetString("Phasing.InformationWarning.Guidance.Five");

        /// <summary>
        /// Get the webhelp Id
        /// </summary>
        public override int HelpId => ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Phasing.Message.Warning");
    }
    
    public class PhasingSettingsViewModel : PhasingInformationBaseViewModel
    {
        public PhasingSettingsViewModel(INavigationService ns, IAppServiceAE aeService) : base(ns, aeService)
        {
        }

        public string GuidanceTextOne => string.Format(ResourceHelper.GetString("Phasing.Settings.Guidance.One"), NextTaxYearStart);

        /// <summary>
        /// Chooses the non-compliant or the compliant wording from the shared phasing state;
        /// GuidanceTextFive makes the same choice.
        /// </summary>
        public string GuidanceTextTwo => PhasingArgs.PhasingState.AnyNonCompliantPensions 
            ? ResourceHelper.GetString("Phasing.Settings.Guidance.Two.NonCompliant") 
            : ResourceHelper.GetString("Phasing.Settings.Guidance.Two.Compliant");

        public string GuidanceTextThree => ResourceHelper.GetString("Phasing.Settings.Guidance.Three");

        public string GuidanceTextFour => ResourceHelper.GetString("Phasing.Settings.Guidance.Four");

        public string GuidanceTextFive => PhasingArgs.PhasingState.AnyNonCompliantPensions
            ? ResourceHelper.GetString("Phasing.Settings.Guidance.Five.NonCompliant")
            : ResourceHelper.GetString("Phasing.Settings.Guidance.Five.Compliant");
    }
}
