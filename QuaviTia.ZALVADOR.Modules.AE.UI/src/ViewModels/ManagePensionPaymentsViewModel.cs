/*
 * A view model with no members of its own; the constructor only hands the navigation service to
 * ViewModelBase.
 */
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;


namespace AE.UI.ViewModels
{
    public class ManagePensionPaymentsViewModel : Druid.MVVM.WPF.ViewModel.ViewModelBase
    {
        #region Constructor
        public ManagePensionPaymentsViewModel(Druid.MVVM.WPF.Services.INavigationService ns)
            : base(ns)
        { }
        #endregion
    }
}
