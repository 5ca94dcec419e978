/*
 * Chooses the icon template for an OnlineDocumentsStatus: ErrorTemplate for ValidationError and
 * SuccessTemplate for every other status. Any other item, including null, goes to the base
 * selector.
 */
using ExportDocuments.AppServices.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace ED.UI.Helpers
{
    public class ValidationIconTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// If either template is left unset, SelectTemplate returns null for that case.
        /// </summary>
        public DataTemplate ErrorTemplate { get; set; }
        public DataTemplate SuccessTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is OnlineDocumentsStatus)
            {
                if ((OnlineDocumentsStatus)item == OnlineDocumentsStatus.ValidationError)
                    return ErrorTemplate;
                else
                    return SuccessTemplate;
            }
            else
                return base.SelectTemplate(item, container);
        }
    }
}
