/*
 * Picks the WPF data template for a status: a StatusEnum item maps to one of four template
 * properties set by the consumer, and any other item falls back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using GARRADEX.UI.Wrappers;

namespace GARRADEX.UI.Helpers
{
	/// <summary>
	/// Selector used for UI feedback of various statuses.
	/// </summary>
	public class AlertDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate NoActionTemplate { get; set; }
		public DataTemplate IncompleteDataTemplate { get; set; }
		public DataTemplate NoDataSpecifiedDataTemplate { get; set; }
		public DataTemplate InformationAlertDataTemplate{ get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is StatusEnum)
			{
				switch ((StatusEnum)item)
				{
					case StatusEnum.InvalidData:
						return IncompleteDataTemplate;
					case StatusEnum.NoDataSpecified:
						return NoDataSpecifiedDataTemplate;
					case StatusEnum.InformationAlert:
						return InformationAlertDataTemplate;
					default:
						// Every StatusEnum member not listed above gets NoActionTemplate, and an
						// unset template property returns null.
						return NoActionTemplate;
				}
			}

			return base.SelectTemplate(item, container);
		}
	}

}
