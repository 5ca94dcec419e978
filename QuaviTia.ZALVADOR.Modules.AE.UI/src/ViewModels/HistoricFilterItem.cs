/*
 * A bindable filter option holding a caption, sub-text and an arbitrary filter value. Only
 * IsSelected raises change notifications; later changes to the others are not announced.
 */
using System.Linq.Expressions;
using GalaSoft.MvvmLight;

namespace AE.UI.ViewModels
{
    public class HistoricFilterItem : ObservableObject
    {
        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                Set(() => IsSelected, ref _isSelected, value);
            }
        }

        public object FilterValue { get; set; }
        public string Caption { get; set; }
        public string SubText { get; set; }
    }
}
