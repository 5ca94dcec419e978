/*
 * Chooses how a provider's link is shown. A ProviderDTO whose url equals the
 * "Help.ProviderInfo.RedirectId" resource string gets ProviderNotShownTemplate, every other
 * provider gets NormalUrlLinkTemplate, and non-provider items go to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using PensionProviders.AppServices.Interfaces;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.Helpers
{
	public class SetupPDXUrlLinkTextTemplateSelector : DataTemplateSelector
	{
		public DataTemplate ProviderNotShownTemplate { get; set; }
		public DataTemplate NormalUrlLinkTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is ProviderDTO)
				if (((ProviderDTO)item).url == ResourceHelper.GetString("Help.ProviderInfo.RedirectId"))
					return ProviderNotShownTemplate;
				else
					return NormalUrlLinkTemplate;

			return base.SelectTemplate(item, container);
		}

	}
}
