/*
 * Chooses a DataTemplate for a StatusEnum value: Warning and NoDataSpecified get their own
 * templates, and any other status gets NoActionTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using DataServices.UI.ViewModels;

namespace DataServices.UI.Helpers
{
    public class AlertDataTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        public DataTemplate NoActionTemplate { get; set; }

        public DataTemplate WarningTemplate { get; set; }

        public DataTemplate NoDataTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only a boxed StatusEnum enters the switch; null or any other type goes to the base
            // selector.
            if (item is StatusEnum) //catch only selected items
            {
                switch ((StatusEnum) item)
                {
                    case StatusEnum.Warning:
                        return WarningTemplate;
                    case StatusEnum.NoDataSpecified:
                        return NoDataTemplate;
                    default:
                        return NoActionTemplate;
                }
            }
            return base.SelectTemplate(item, container);
        }
    }
}
