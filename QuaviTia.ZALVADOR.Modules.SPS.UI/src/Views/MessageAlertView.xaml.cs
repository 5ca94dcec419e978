using System.Diagnostics.CodeAnalysis;
using Druid.MVVM.WPF.View;

namespace SPS.UI.Views
{
	/// <summary>
	/// Interaction logic for MessageAlertView.xaml
	/// </summary>
	[ExcludeFromCodeCoverage]
	public partial class MessageAlertView : BaseUserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MessageAlertView"/> class.
		/// </summary>
		public MessageAlertView()
		{
			InitializeComponent();
		}
	}
}
