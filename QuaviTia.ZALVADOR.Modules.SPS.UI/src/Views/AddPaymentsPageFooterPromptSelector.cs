/*
 * Chooses the footer template for an item: payee view models get PayeesViewDataTemplate, payment
 * view models get PaymentsViewDataTemplate, and anything else falls back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using SPS.UI.ViewModels;

namespace SPS.UI.Views
{
	public class AddPaymentsPageFooterPromptSelector : DataTemplateSelector
	{
		public DataTemplate PayeesViewDataTemplate { get; set; }
		public DataTemplate PaymentsViewDataTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is AddPaymentsPayeeViewModel)
			{
				return PayeesViewDataTemplate;
			}

			if (item is AddPaymentsPaymentViewModel)
			{
				return PaymentsViewDataTemplate;
			}

			return base.SelectTemplate(item, container);
		}
	}
}
