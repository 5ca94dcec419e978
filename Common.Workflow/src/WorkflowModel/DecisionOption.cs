/*
 * A selectable option that carries an answer of type TAnswer. Only IsSelected raises change
 * notification, so views track selection but not later changes to Answer, Name or IsEditable.
 */
using GalaSoft.MvvmLight;

namespace Common.Workflow.WorkflowModel
{
    public abstract class DecisionOption<TAnswer> : ObservableObject
    {
        private bool _isSelected;

        public TAnswer Answer { get; set; }
        public string Name { get; set; }
        public bool IsEditable { get; set; }
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                Set(() => IsSelected, ref _isSelected, value);
            }
        }
    }
}
