/*
 * Gives InverseTagDataTemplate to scheme update, scheme sync and export error tab view models.
 * Every other item, null included, gets StandardTagDataTemplate, and the base selector is never
 * consulted.
 */
using System.Windows;
using System.Windows.Controls;
using DataServices.UI.ViewModels.Export;
using DataServices.UI.ViewModels.Import;

namespace DataServices.UI.Helpers
{
    public class TagTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        public DataTemplate StandardTagDataTemplate { get; set; }

        public DataTemplate InverseTagDataTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is  SchemeUpdateTabViewModel || item is SchemeSyncTabViewModel || item is ExportErrorsTabViewModel)
                return InverseTagDataTemplate;

            return StandardTagDataTemplate;
        }
    }
}
