/*
 * An abstract base for wizard stages that offer a set of options. It binds to the
 * WorkflowDecisionStage passed in the stage args and forwards that stage's SelectedOption changes.
 * Continue is enabled only while some option is selected. On the IPayroll program, or when
 * AccessToPDX is false, the SetupPDXOrContinue stage answers itself. Going forward, it picks the
 * option whose workflow type name contains "WithoutPDX" and continues; going backward, it steps
 * back past the stage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Common.UI.Helpers;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using SDK.API.Interfaces.Enumerations;

namespace AE.HillValley.ViewModels.Stages
{
    public abstract class DecisionStageViewModelBase : StageViewModelBase
    {
        private WorkflowDecisionStage _stage;

        private RelayCommand _continueCommand;

        private RelayCommand _showHelpCommand;

        #region Constructor

        protected DecisionStageViewModelBase(INavigationService ns) : base(ns)
        {
            // Sample options give the designer something to render, because no stage args exist at
            // design time.
            if (IsInDesignMode)
            {
                _stage = new WorkflowDecisionStage();
                _stage.Options.Add(new WorkflowDecisionOption { Name = "Option 1" });
                _stage.Options.Add(new WorkflowDecisionOption { Name = "Option 2" });
                _stage.Options.Add(new WorkflowDecisionOption { Name = "Option 3" });
            }
        }
        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise(view, args);

            // If the stage is not a WorkflowDecisionStage, _stage is null. Options and
            // SelectedOption then return null, and CanMoveNext is false.
            _stage = Args.Stage as WorkflowDecisionStage;
            if (_stage != null)
            {
                _stage.LoadChoice();
                // Unsubscribing first keeps the handler attached once if Initialise runs more than
                // once.
                _stage.PropertyChanged -= DecisionOnPropertyChanged;
                _stage.PropertyChanged += DecisionOnPropertyChanged;
            }

            EvaluateCanMoveNext();
        }
        #endregion

        #region Navigation

        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            if (_stage != null)
            {
                if(Common.UI.Helpers.ProductIdentifier.Instance.ProgramId == ProgramIdentifier.IPayroll || !Common.UI.Helpers.ProductIdentifier.Instance.AccessToPDX)
                {
                    if (_stage.StageType == StageEnum.SetupPDXOrContinue)
                    {
                        // The first option whose workflow type name contains "WithoutPDX" is
                        // chosen. If there is none, the stage is shown normally.
                        WorkflowDecisionOption answer = _stage.Options.FirstOrDefault(a => a.Answer.WorkflowType.ToString().Contains("WithoutPDX"));
                        if (answer != null)
                        {
                            // Going forward, the answer is selected and the stage continues by
                            // itself. Going back, the stage is skipped so the user is not returned
                            // to it.
                            if (Args.ParentViewModel.Direction == Common.UI.Steps.DirectionEnum.Forward)
                            {
                                _stage.SelectedOption = answer;
                                DoContinue();
                            }
                            else
                            {
                                Args.ParentViewModel.GotoPreviousStep();
                            }
                        }
                    }
                }
                
            }
            base.OnViewLoaded(e);
        }

        #endregion

        #region PropertyChanges

        private void DecisionOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Changes made directly on the stage are mirrored to the view and re-evaluate
            // Continue.
            if (propertyChangedEventArgs.PropertyName == nameof(WorkflowDecisionStage.SelectedOption))
            {
                RaisePropertyChanged(() => SelectedOption);
                EvaluateCanMoveNext();
            }
        }

        #endregion

        #region Options

        public IEnumerable<WorkflowDecisionOption> Options
        {
            get { return _stage == null ? null : _stage.Options; }
        }

        public WorkflowDecisionOption SelectedOption
        {
            get
            {
                return _stage == null ? null : _stage.SelectedOption; ;
            }
            set
            {
                // Setting the current option again does nothing.
                if (value != SelectedOption)
                {
                    if (_stage != null)
                    {
                        _stage.SelectedOption = value;
                    }
                    EvaluateCanMoveNext();
                    RaisePropertyChanged(() => SelectedOption);
                }
            }
        }

        protected virtual void EvaluateCanMoveNext()
        {
            // Continue depends on any option reporting IsSelected, not on SelectedOption itself.
            CanMoveNext = _stage != null && _stage.Options.Any(o => o.IsSelected);
            // Makes the bound button re-query CanMoveNext.
            ContinueCommand.RaiseCanExecuteChanged();
        }
        #endregion

        /// <summary>
        /// Hides the wizard's Next button, leaving ContinueCommand to move on.
        /// </summary>
        public override bool CanShowNext
        {
            get { return false; }
            set { }
        }

        #region Commands

        public RelayCommand ContinueCommand
        {
            get { return _continueCommand ?? (_continueCommand = new RelayCommand(DoContinue, () => CanMoveNext)); }
        }

        /// <summary>
        /// Subclasses can override this to change what Continue does. The auto-answer in
        /// OnViewLoaded also calls it.
        /// </summary>
        protected virtual void DoContinue()
        {
            Args.ParentViewModel.GoToNextStep();
        }

        public RelayCommand ShowHelpCommand
        {
            get
            {
                return _showHelpCommand ?? (_showHelpCommand = new RelayCommand(() =>
                {
                }));
            }
        }

        #endregion
    }
}
