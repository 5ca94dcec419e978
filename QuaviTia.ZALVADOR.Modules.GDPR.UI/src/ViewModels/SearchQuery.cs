/*
 * Holds the search box text, and MvvmLight's Set raises a change notice only when the new value
 * differs.
 */
namespace GDPR.UI.ViewModels
{
    using GalaSoft.MvvmLight;

    public class SearchQuery : ObservableObject
    {
        #region PrivateMemmbers

        private string _searchText;

        #endregion

        #region Properties
        public string SearchText
        {
            get => _searchText;
            set => Set(() => SearchText, ref _searchText, value);
        }
        #endregion
    }
}
