/*
 * Chooses the template for an employee wrapper: NoPensionSchemeTemplate when
 * SelectedSchemeForLeave is null, otherwise AssignedSchemeTemplate. Items of any other type fall
 * through to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using AE.HillValley.Wrappers;

namespace AE.HillValley.Helpers
{
	public class LeftPensionSchemeDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate NoPensionSchemeTemplate { get; set; }
		public DataTemplate AssignedSchemeTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is HillValleyEmployeeWrapper)
				if (((HillValleyEmployeeWrapper)item).SelectedSchemeForLeave == null)
					return NoPensionSchemeTemplate;
				else
					return AssignedSchemeTemplate;

			return base.SelectTemplate(item, container);
		}
	}
}
