/*
 * A wizard stage where the user accepts or declines to continue. Each change to the answer is
 * written to the wizard state, and the answer is read back when the stage is initialised. Continue
 * moves to the next step if the user accepted, or closes the current view if not. The Next button
 * is hidden, so Continue is the only way forward.
 */
using Common.UI.Workflow.Persistence;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;

namespace AE.HillValley.ViewModels.Stages
{
    public class AcceptToContinueViewModel : StageViewModelBase
    {
        private bool _canSave;
        private bool _isAccepted;
        private RelayCommand _continueCommand;

        #region Constructor

        /// <summary>
        /// Creates a new instance of the AcceptToContinueViewModel class.
        /// </summary>
        public AcceptToContinueViewModel(INavigationService ns) : base(ns)
        {

        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            // _canSave is still false here, so the loaded value is not written straight back.
            // Saving is enabled only after the load.
            LoadChoice();
            _canSave = true;
        }
        #endregion

        #region Data Properties

        /// <summary>
        /// Gets or sets whether EAS is Accepted
        /// </summary>
        public bool IsAccepted
        {
            get { return _isAccepted; }
            set
            {
                Set(() => IsAccepted, ref _isAccepted, value);
                // Every assignment saves, even one that does not change the value, unless saving
                // is disabled.
                SaveChoice();
            }
        }

        public RelayCommand ContinueCommand
        {
            get { return _continueCommand ?? (_continueCommand = new RelayCommand(DoContinue)); }
        }

        /// <summary>
        /// Hides the wizard's Next button; moving on goes through ContinueCommand.
        /// </summary>
        public override bool CanShowNext
        {
            get { return false; }
            set { }
        }

        #endregion

        #region Commands

        protected virtual void DoContinue()
        {
            if (IsAccepted)
            {
                Args.ParentViewModel.GoToNextStep();
            }
            else
            {
                NavigationService.CurrentView.TryClose(null);
            }
        }

        #endregion

        #region State Management
       
        private void SaveChoice()
        {
            if (_canSave)
            {
                // Acceptance is stored as DoYouWishToContinue and declining as None. LoadChoice treats
                // anything but DoYouWishToContinue, including no stored value, as not accepted.
                WizardStateManager.Instance.State.SaveChoice(StageEnum.AcceptToContinue, IsAccepted ? WorkflowEnum.DoYouWishToContinue : WorkflowEnum.None);
                WizardStateManager.Instance.SaveWizardState();
            }
        }
        public void LoadChoice()
        {
            // Saves and restores the previous flag rather than forcing it true, so a load before
            // Initialise leaves saving off.
            bool canSaveState = _canSave;
            _canSave = false; // temporarily disable state saving while we are loading from there
            var storedChoice = WizardStateManager.Instance.State.LoadChoice(StageEnum.AcceptToContinue);
            IsAccepted = storedChoice != null && storedChoice.Value == WorkflowEnum.DoYouWishToContinue;
            _canSave = canSaveState;
        }
        #endregion
    }
}
