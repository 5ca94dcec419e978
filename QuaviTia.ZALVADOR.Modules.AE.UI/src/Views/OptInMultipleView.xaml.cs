/*
 * Code-behind for the multiple opt-in view; its constructor only loads the XAML markup.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
	[ExcludeFromCodeCoverage]
	public partial class OptInMultipleView : BaseView
	{
		public OptInMultipleView()
		{
			this.InitializeComponent();
		}
	}
}
