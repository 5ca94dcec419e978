using System.Windows;
using System.Windows.Controls;

namespace DataServices.UI.Helpers
{
    using PensionProviders.AppServices.Interfaces;

    /// <summary>
    /// Chooses how a provider link is shown on the welcome screen.
    /// </summary>
    public class WelcomeScreenUrlLinkTextTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        public DataTemplate ProviderNotShownTemplate {  get; set;}
        
        public DataTemplate NormalUrlLinkTemplate { get; set; }

        //Each item can define its own template in its ItemTemplate property
        //Otherwise a selector can indicate which ItemTemplate is used
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only ProviderDTO items are handled here; other items go to the base selector.
            if (item is ProviderDTO) //catch only selected items
            {
                ProviderDTO providerDTO = (ProviderDTO)item;
                // Only a null name hides the provider. An empty name is not null and still gets
                // the normal link template.
                if (providerDTO.name == null)
                {
                    return this.ProviderNotShownTemplate;
                }

                return this.NormalUrlLinkTemplate;
            }

            return base.SelectTemplate(item, container);
        }
    }
}
