/*
 * Window that places each child view inside the tab generated for its view model.
 */
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Telerik.Windows.Controls;

namespace DataServices.UI.Views
{

    public partial class ImportDashboardView : BaseWindow
    {

        public ImportDashboardView()
        {
            InitializeComponent();
        }

		public override void ShowChild(IView view)
		{
			// Views that aren't a BaseUserControl, or whose ViewModel isn't an IViewModel, are
			// skipped; vm must already be an item of tabControl.
			if (view is BaseUserControl child)
				if (child.ViewModel is IViewModel vm)
					(tabControl.ItemContainerGenerator.ContainerFromItem(vm) as RadTabItem).Content = child;
		}
	}
}
