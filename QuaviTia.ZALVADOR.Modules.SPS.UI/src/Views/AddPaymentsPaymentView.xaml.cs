using Telerik.Windows.Controls;

using Druid.MVVM.WPF.View;
using System.Diagnostics.CodeAnalysis;

namespace SPS.UI.Views
{
	/// <summary>
	/// Interaction logic for AddPaymentsPaymentView.xaml
	/// </summary>
	[ExcludeFromCodeCoverage]
	public partial class AddPaymentsPaymentView : BaseUserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AddPaymentsPaymentView"/> class.
		/// </summary>
		public AddPaymentsPaymentView()
		{
			InitializeComponent();
		}
	}
}
