/*
 * Picks the editor template for a ConstraintInfo row from its PreviewType, using four template
 * properties that the caller fills in.
 */
using System.Windows;
using System.Windows.Controls;
using PensionProviders.AppServices.Interfaces;
using DataServices.UI.ViewModels;

namespace DataServices.UI.Helpers
{
    public class ConstraintTypeDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TextBoxDataTemplate { get; set; }
        public DataTemplate CheckBoxDataTemplate { get; set; }
        public DataTemplate DatePickerDataTemplate { get; set; }
        public DataTemplate ComboBoxDataTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Items that are not ConstraintInfo, including null, fall back to the base selector.
            if (!(item is ConstraintInfo constraintInfo)) return base.SelectTemplate(item, container);

            // A null PreviewType also defers to the base selector instead of showing a text box.
            if (constraintInfo.PreviewType == null) return base.SelectTemplate(item, container);

            // Any non-null PreviewType other than the three listed gets the text box template.
            switch (constraintInfo.PreviewType)
            {
                case PreviewFieldType.DateTimePicker:
                    return DatePickerDataTemplate;
                case PreviewFieldType.CheckBox:
                    return CheckBoxDataTemplate;
                case PreviewFieldType.ComboBox:
                    return ComboBoxDataTemplate;
                default:
                    return TextBoxDataTemplate;
            }
        }
    }
}
