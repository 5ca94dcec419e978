/*
 * Adds default implementations for the navigation, view-provider and dialog services to the
 * registrations that the base locator makes first.
 */
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Services;

namespace Common.UI.DesignTime
{
    public class DesignTimeViewModelsBase : ViewModelLocator
    {

        public override void RegisterTypes()
        {
            base.RegisterTypes();

            Register<INavigationService, DefaultNavigationService>();
            Register<IViewProvider, DefaultViewProvider>();
            Register<IDialogService, DefaultDialogService>();
        }
    }
}
