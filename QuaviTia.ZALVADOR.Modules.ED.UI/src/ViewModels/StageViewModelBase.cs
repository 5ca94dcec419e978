namespace ED.UI.ViewModels
{
    using Common.UI.Services;
    using Common.Workflow.WorkflowModel;
    using Common.Workflow.Workflows;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.ViewModel;
    using SDK.API.Interfaces.Enumerations;
    using System;
    using System.Linq;

    /// <summary>
    /// Implementation of <see cref="IStageViewModelBase"/>
    /// </summary>
    /// <seealso cref="IStageViewModelBase" />
    public class StageViewModelBase : ViewModelBase, IStageViewModelBase
    {
        private bool _canShowFinish;

        /// <summary>
        /// The screen args.
        /// </summary>
        protected StageViewModelArgs Args;

        /// <summary>
        /// The navigation service.
        /// </summary>
        protected INavigationService NavigationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="StageViewModelBase" /> class.
        /// </summary>
        /// <param name="ns">The navigation service.</param>
        public StageViewModelBase(INavigationService ns)
            : base(ns)
        {
            this.NavigationService = ns;
        }

        /// <summary>
        /// Initializes the specified view.
        /// </summary>
        /// <typeparam name="A">The type of the arguments.</typeparam>
        /// <param name="view">The view.</param>
        /// <param name="args">The arguments.</param>
        public override void Initialise<A>(Druid.MVVM.WPF.View.IView view, A args)
        {
            // The base runs first, and only then is the stage looked up; so Title, Description and
            // HelpText are set after the base initialisation has finished.
            base.Initialise(view, args);

            this.Args = args as StageViewModelArgs;

            // The stage is resolved in order: args that are a Stage themselves, then the Stage
            // carried by StageViewModelArgs, then a StageEnum matched by description across all
            // predefined workflows.
            var stage = args as Stage;

            if (stage == null)
            {
                stage = (this.Args == null) ? null : this.Args.Stage;

                if (stage == null && args is StageEnum)
                {
                    // Goes through ToString and Parse rather than a direct cast because A is an
                    // open generic type parameter here.
                    var stageEnum = (StageEnum)Enum.Parse(typeof(StageEnum), args.ToString());

                    foreach (var workflowName in Enum.GetNames(typeof(WorkflowEnum)))
                    {
                        // Workflows are searched in enum name order and the first match wins, so a
                        // stage type present in more than one workflow takes its title and help
                        // from the earliest one.
                        var workflow = PredefinedWorkflows.Instance[workflowName];

                        if (workflow != null && workflow.Stages != null)
                        {
                            // Stages are matched by their description text, compared
                            // case-insensitively, not by enum value, so two stage types sharing a
                            // description cannot be told apart here.
                            stage = workflow.Stages.FirstOrDefault(s => String.Compare(s.StageType.Description(), ((Enum)stageEnum).Description(), StringComparison.InvariantCultureIgnoreCase) == 0);
                        }

                        if (stage != null)
                        {
                            break;
                        }
                    }
                }
            }

            // When nothing resolves, stage is null and SetStage throws, so every view model built
            // on this base needs args that name a stage.
            this.SetStage(stage);
        }

        #region Helpers

        /// <summary>
        /// Sets the stage.
        /// </summary>
        /// <param name="stage">The stage.</param>
        private void SetStage(Stage stage)
        {
            this.Title = stage.Title;
            this.Description = stage.Description;
            this.HelpText = stage.HelpText;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The _can move next flag.
        /// </summary>
        private bool _canMoveNext = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can move next.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can move next; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanMoveNext
        {
            get { return this._canMoveNext; }
            set { this.Set(() => this.CanMoveNext, ref this._canMoveNext, value); }
        }

        /// <summary>
        /// The _can show next flag.
        /// </summary>
        private bool _canShowNext = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can show next.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can show next; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanShowNext
        {
            get { return this._canShowNext; }
            set { this.Set(() => this.CanShowNext, ref this._canShowNext, value); }
        }

        /// <summary>
        /// The _can move back flag.
        /// </summary>
        private bool _canMoveBack = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can move back.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can move back; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanMoveBack
        {
            get { return this._canMoveBack; }
            set { this.Set(() => this.CanMoveBack, ref this._canMoveBack, value); }
        }

        /// <summary>
        /// The _can show back flag.
        /// </summary>
        private bool _canShowBack = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can show back.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can show back; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanShowBack
        {
            get { return this._canShowBack; }
            set { this.Set(() => this.CanShowBack, ref this._canShowBack, value); }
        }

        /// <summary>
        /// The _can show close flag.
        /// </summary>
        private bool _canShowClose = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can show close.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can show close; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanShowClose
        {
            get { return this._canShowClose; }
            set { this.Set(() => this.CanShowClose, ref this._canShowClose, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can show finish.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can show finish; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanShowFinish
        {
            get { return this._canShowFinish; }
            set { this.Set(() => this.CanShowFinish, ref this._canShowFinish, value); }
        }

        /// <summary>
        /// Gets a value indicating whether [show breadcrumbs].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show breadcrumbs]; otherwise, <c>false</c>.
        /// </value>
        public virtual bool ShowBreadCrumbs => true;

        /// <summary>
        /// The _title.
        /// </summary>
        private string _title;

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title 
        {
            get { return this._title; }
            set { this.Set(() => this.Title, ref this._title, value); }
        }

        /// <summary>
        /// The _description.
        /// </summary>
        private string _description;

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description 
        {
            get { return this._description; }
            set { this.Set(() => this.Description, ref this._description, value); }
        }

        /// <summary>
        /// The _help text.
        /// </summary>
        private string _helpText;

        /// <summary>
        /// The last help visible value announced to bindings.
        /// </summary>
        private bool _helpVisible;

        /// <summary>
        /// Gets a value indicating whether [help visible].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [help visible]; otherwise, <c>false</c>.
        /// </value>
        public bool HelpVisible
        {
            // Help is shown only when the stage supplies non-empty help text.
            get { return !string.IsNullOrEmpty(this._helpText); }
        }

        /// <summary>
        /// Gets or sets the help text.
        /// </summary>
        /// <value>
        /// The help text.
        /// </value>
        public string HelpText
        {
            get { return this._helpText; }
            // Set raises change notice for HelpText, and for HelpVisible whenever its value changes.
            set { this.Set(() => this.HelpText, ref this._helpText, value); this.Set(() => this.HelpVisible, ref this._helpVisible, !string.IsNullOrEmpty(value)); }
        }
        #endregion
    }
}
