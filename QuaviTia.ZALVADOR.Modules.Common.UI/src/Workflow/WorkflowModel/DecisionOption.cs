namespace Common.UI.Workflow.WorkflowModel
{
    using GalaSoft.MvvmLight;

    /// <summary>
    /// The Workflow Decision Option
    /// </summary>
    public abstract class DecisionOption<TAnswer> : ObservableObject
    {
        /// <summary>
        /// The selected field.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Gets/sets the answer.
        /// </summary>
        public TAnswer Answer { get; set; }

        /// <summary>
        /// Gets/sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets/sets whether this option is editable or not.
        /// </summary>
        public bool IsEditable { get; set; }

        /// <summary>
        /// Gets/sets whether this option is selected or not.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            // Notifies only on a real change; WorkflowDecisionStage reacts when this becomes true
            // and records the choice.
            set => Set(() => IsSelected, ref _isSelected, value);
        }
    }
}
