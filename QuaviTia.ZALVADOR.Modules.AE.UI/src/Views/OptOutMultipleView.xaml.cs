using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace AE.UI.Views
{
	[ExcludeFromCodeCoverage]
	public partial class OptOutMultipleView : BaseView
	{
		public OptOutMultipleView()
		{
			// This only loads the XAML layout; no other code-behind runs here.
			this.InitializeComponent();
		}
	}
}
