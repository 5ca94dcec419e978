/*
 * Window that shows one child control at a time in its SyncContent area.
 */
using Druid.MVVM.WPF.View;
using System.Windows.Controls;

namespace DataServices.UI.Views
{
    /// <summary>
    /// Interaction logic for SyncSchemesMainView.xaml
    /// </summary>
    public partial class SyncSchemesMainView : BaseWindow
    {
        public SyncSchemesMainView()
        {
            InitializeComponent();
        }

		public override void ShowChild(IView view)
		{
			// Any Control replaces the current content; views that are not a Control leave it
			// unchanged.
			if (view is Control child)
				SyncContent.Content = view as Control;
		}
	}
}
