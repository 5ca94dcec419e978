using System.Diagnostics.CodeAnalysis;
using Druid.MVVM.WPF.View;

namespace SPS.UI.Views
{
	/// <summary>
	/// Interaction logic for AddPaymentsMainView.xaml
	/// </summary>
	[ExcludeFromCodeCoverage]
	public partial class AddPaymentsMainView : BaseWindow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AddPaymentsMainView"/> class.
		/// </summary>
		public AddPaymentsMainView()
		{
			InitializeComponent();
		}
	}
}
