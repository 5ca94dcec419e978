/*
 * Code-behind for the export view; its constructor only loads the XAML markup.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
	[ExcludeFromCodeCoverage]
	public partial class ExportView : BaseView
	{
		public ExportView()
		{
			this.InitializeComponent();
		}
	}
}
