/*
 * Shows a message that the phasing information is valid, with two guidance texts. If the phasing
 * state is not yet user-confirmed, the user must tick a confirmation before OK is allowed. OK
 * calls ApplyPhaseChanges with the Read operation, an empty scheme list and the tax year end, then
 * closes through the inherited close command. The OK command is built in DoInitialise, so it is
 * null until initialisation has run.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Autoenrolment.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight.Command;
using UK.Payroll.Common.Theme;
using System.Diagnostics.CodeAnalysis;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace AE.UI.ViewModels
{
    [ExcludeFromCodeCoverage]
    public class PhasingInformationValidViewModel : PhasingInformationBaseViewModel
    {
        private bool _hasConfirmed;

        public PhasingInformationValidViewModel(INavigationService ns, IAppServiceAE aeService)
            : base(ns, aeService)
        {
        }

        [ExcludeFromCodeCoverage]
        public string GuidanceTextOne
        {
            get { return ResourceHelper.GetString("Phasing.InformationValid.Guidance.One"); }
        }

        [ExcludeFromCodeCoverage]
        public string GuidanceTextTwo
        {
            get { return ResourceHelper.GetString("Phasing.InformationValid.Guidance.Two"); }
        }

        public bool ShowConfirmed
        {
            // True while the user has not yet confirmed the phasing state, meaning the
            // confirmation tick must be shown.
            get { return !PhasingArgs.PhasingState.UserConfirmed; }
        }

        public bool HasConfirmed
        {
            get { return _hasConfirmed; }
            set
            {
                Set(() => HasConfirmed, ref _hasConfirmed, value);
            }
        }

        [ExcludeFromCodeCoverage]
        public ICommand OkCommand { get; private set; }

        public bool CanClose
        {
            // OK is allowed when no confirmation is needed or once it is given; an unconfirmed
            // state with HasConfirmed false blocks it.
            get { return !ShowConfirmed || HasConfirmed; }
        }

        protected override void DoInitialise(IView view)
        {
            // Reset on every initialisation so a tick from an earlier showing does not carry over.
            HasConfirmed = false;
            OkCommand = new RelayCommand(
                () =>
                {
                    // The empty list means no schemes are passed in with this Read call.
                    _aeService.PhasingOperations.ApplyPhaseChanges(CommandOperation.Read, new List<PhasedPensionSchemeDTO>(),
                        TaxYearEnd);

                    // Close view (does not effect result)
                    CloseCommand.Execute(null);
                },
                () => CanClose);
        }

        public override int HelpId => ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Phasing.Message.Valid");
    }
}
