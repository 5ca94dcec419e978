/*
 * Chooses the template for an ExportStatusWrapper from the ExportType of its first preview
 * wrapper. Web gets AutomaticTransmissionTemplate; any other type gets ManualTransmissionTemplate.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataServices.UI.Wrappers;
using PensionProviders.AppServices.Interfaces;

namespace DataServices.UI.Helpers
{
    public class ExportTypeTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {

        public DataTemplate AutomaticTransmissionTemplate { get; set; }

        public DataTemplate ManualTransmissionTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
           if (item is ExportStatusWrapper) //catch only selected items
            {
                var wrapper = ((ExportStatusWrapper)item).PreviewWrappers.FirstOrDefault();
                if (wrapper != null)
                {
                    return wrapper.ExportType == ImportExportRequestType.Web ? AutomaticTransmissionTemplate : ManualTransmissionTemplate;
                }
                // With no preview wrappers the automatic template is used; items of any other type
                // go to the base selector.
                return AutomaticTransmissionTemplate;
            }
            return base.SelectTemplate(item, container);
        }
    }
}
