/*
 * Prism view model exposing only a constant title, so it never raises change notifications.
 */
using Prism.Mvvm;

namespace QuaviTia.Payroll.UI.Module.ViewModels
{
	public class ShellViewModel : BindableBase
	{
		public ShellViewModel()
		{
		}

		public string Title => "Sage 50 UK Payroll";
	}
}
