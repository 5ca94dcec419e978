/*
 * Picks an error or info icon template from a severity string.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DataServices.UI.Helpers
{
    public class ValidationIconTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ErrorTemplate { get; set; }

        public DataTemplate InfoTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is String)
            {
                // Ordinal and case-insensitive: "Error" or "ERROR" match, while any other string,
                // the empty one included, gets InfoTemplate.
                if (String.Compare((String)item, "error", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return ErrorTemplate;
                }
                else
                {
                    return InfoTemplate;
                }
            }
            else
            {
                // Null and non-string items go to the base selector.
                return base.SelectTemplate(item, container);
            }

        }
    }
}
