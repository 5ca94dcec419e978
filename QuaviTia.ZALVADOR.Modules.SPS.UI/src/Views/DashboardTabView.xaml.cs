using System.Diagnostics.CodeAnalysis;
using Druid.MVVM.WPF.View;

namespace SPS.UI.Views
{
	/// <summary>
	/// Interaction logic for DashboardTabView.xaml
	/// </summary>
	[ExcludeFromCodeCoverage]
	public partial class DashboardTabView : BaseUserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DashboardTabView"/> class.
		/// </summary>
		public DashboardTabView()
		{
			InitializeComponent();
		}
	}
}
