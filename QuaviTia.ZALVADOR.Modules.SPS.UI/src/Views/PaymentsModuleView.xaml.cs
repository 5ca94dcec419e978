/*
 * Main payments window that hosts child views in tabs. It places a BaseUserControl into the tab
 * item generated for that view's view model.
 */
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

using Common.UI.Helpers;

using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;

using SPS.UI.Properties;


using SPS.UI.ViewModels;
using Telerik.Windows.Controls.GridView;

using Telerik.Windows.Controls;

namespace SPS.UI.Views
{
	/// <summary>
	/// Interaction logic for PaymentsModuleView.xaml
	/// </summary>
	[ExcludeFromCodeCoverage]
	public partial class PaymentsModuleView : BaseWindow
	{
		public PaymentsModuleView()
		{
			InitializeComponent();
			// Passes this window, the default settings and the MainWindowPosition key to the
			// window position helper.
			WindowPositionSettingsExtension.MonitorWindowPosition(this, Settings.Default, "MainWindowPosition");
		}

		public override void ShowChild(IView view)
		{
			if (view is BaseUserControl)
			{
				// The tab control's items are view models, so the view becomes the content of its
				// model's RadTabItem container.
				IViewModel viewModel = view.ViewModel;
				if (viewModel != null)
				{
					(tabControl.ItemContainerGenerator.ContainerFromItem(viewModel) as RadTabItem).Content = view;
				}
			}
		}
	}
}
