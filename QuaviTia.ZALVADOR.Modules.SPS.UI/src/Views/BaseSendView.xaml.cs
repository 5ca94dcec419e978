using System.Windows;
using Common.UI.CustomControls;
using Common.UI.Services;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;

namespace SPS.UI.Views
{
    /// <summary>
    /// Interaction logic for BaseSendView.xaml
    /// </summary>
    public partial class BaseSendView : DialogControl
    {
        public BaseSendView()
        {
            InitializeComponent();
        }

        public override void ShowView(Window owner, bool isModal = true)
        {
            //if we don't have a Window owner, use the main window
            if (owner == null)
                owner = ServiceContainer.Instance.Resolve<INavigationService>().MainView as Window;
            
            // With no owner passed in, the dialog is owned by the main view, if that view is a
            // Window.
            base.ShowView(owner, isModal);
        }
    }
}
