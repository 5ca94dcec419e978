/*
 * Hosts the GDPR search pages: three child view models are resolved once into ViewModels, in the
 * order standard request, ad hoc request, data check, and picking one in SelectedItem shows it
 * through a navigation service scoped to this view. Initialise must run before any selection
 * because it creates that local navigation service, and ViewHasLoaded then selects the first page.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;


namespace GDPR.UI.ViewModels
{
    public class MainSearchViewModel : ViewModelBase
    {
        private readonly IViewModelLocator _viewModelLocator;
        private readonly IViewProvider _viewProvider;
        private SingleWindowNavigationService _localNavigationService;
        private ViewModelBase _selectedItem;

        public MainSearchViewModel(INavigationService ns, IViewProvider vp, IViewModelLocator vml)
            : base(ns)
        {
            _viewModelLocator = vml;
            _viewProvider = vp;

            // The first entry here is the page ViewHasLoaded selects.
            ViewModels = new ObservableCollection<ViewModelBase>()
                         {
                             _viewModelLocator.Resolve<StandardAccessRequestViewModel>() as ViewModelBase,
                             _viewModelLocator.Resolve<AdHocAccessRequestViewModel>() as ViewModelBase,
                             _viewModelLocator.Resolve<DataCheckViewModel>() as ViewModelBase
                         };
            CloseCommand = new RelayCommand(DoClose);
        }

        public override void Initialise(IView view)
        {
            // The local service is bound to this view, so child pages are shown inside it rather
            // than through the injected navigation service.
            _localNavigationService = new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator);
                base.Initialise(view);
        }

        public override void ViewHasLoaded(IView view)
        {
            base.ViewHasLoaded(view);
            if (ViewModels.Count > 0) SelectedItem = ViewModels[0];
        }
        public ObservableCollection<ViewModelBase> ViewModels { get; set; }

        public ViewModelBase SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Only a real change shows a page; the selected object's type is resolved again
                // through the locator, and that resolved instance is what gets shown.
                if (Set(() => SelectedItem, ref _selectedItem, value) &&
                    _viewModelLocator.Resolve(value.GetType()) is ViewModelBase resolvedItem)
                {
                    _localNavigationService.ShowViewModel(resolvedItem);
                }
            }
        }

        public ICommand CloseCommand { get; private set; }
        /// <summary>
        /// Closing passes a callback that does nothing with the result.
        /// </summary>
        private void DoClose() => OnRequestClose(result => { });
    }
}
