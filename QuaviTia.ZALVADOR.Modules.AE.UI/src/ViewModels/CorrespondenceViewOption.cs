/*
 * Describes one selectable correspondence view. Its Title shows a running count only for the
 * LettersToBeSent option, and changing Count also refreshes Title.
 */
using System.Linq.Expressions;
using GalaSoft.MvvmLight;

namespace AE.UI.ViewModels
{
    public class CorrespondenceViewOption : ObservableObject
    {
        private int _count;

        public string Caption { get; set; }

        public string Title 
        {
            get
            {
                // For Caption "Letters" and Count 3 this yields "Letters - (3)"; every other
                // option shows the bare Caption.
                return Option == SendPensionCorrespondenceViewModel.CorrespondenceViewOptionEnum.LettersToBeSent ? string.Format("{0} - ({1})", Caption, Count) : Caption;
            }
        }

        public SendPensionCorrespondenceViewModel.CorrespondenceViewOptionEnum Option { get; set; }
        
        public int Count 
        {
            get { return _count; }
            set
            {
                // Set returns true only when the value actually changed, so Title is re-announced
                // only then.
                if (Set(() => Count, ref _count, value))
                {
                    RaisePropertyChanged(() => Title);
                }
            }
        }
    }
}
