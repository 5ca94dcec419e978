/*
 * Chooses an export status template from an ExportStatusWrapper's State and defers to the base
 * selector for any other item.
 */
using System.Windows;
using System.Windows.Controls;
using DataServices.UI.Wrappers;
using PensionProviders.AppServices.Interfaces;


namespace DataServices.UI.Helpers
{
    public class ExportStateTemplateSelector : DataTemplateSelector
    {
        public DataTemplate UnsentTemplate { get; set; }

        public DataTemplate FilesCreatedTemplate { get; set; }

        public DataTemplate PendingTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is ExportStatusWrapper)
            {
                var wrapper = (ExportStatusWrapper)item;
                // Unsent maps to UnsentTemplate and Pending to FilesCreatedTemplate; every other
                // state falls through to PendingTemplate.
                if (wrapper.State == ImportExportStateType.Unsent)
                {
                    return UnsentTemplate;
                }
                else if (wrapper.State == ImportExportStateType.Pending)
                {
                    return FilesCreatedTemplate;
                }

                return PendingTemplate;
            }

            // Covers null and any item that is not an ExportStatusWrapper.
            return base.SelectTemplate(item, container);
        }
    }
}
