/*
 * Maps a MessageBoxTypeEnum value to its icon template and defers to the base selector for
 * anything else.
 */
using System.Windows;
using System.Windows.Controls;

namespace DataServices.UI.Helpers
{
    public class MessageIconTypeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ErrorTemplate { get; set; }

        public DataTemplate WarningTemplate { get; set; }

        public DataTemplate InformationTemplate { get; set; }

        public DataTemplate SuccessfulTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The item arrives boxed, so the type test comes before the cast; null fails the test.
            if (item is MessageBoxTypeEnum)
            {
                switch ((MessageBoxTypeEnum)item)
                {
                    case MessageBoxTypeEnum.Error:
                        return ErrorTemplate;
                    case MessageBoxTypeEnum.Warning:
                        return WarningTemplate;
                    case MessageBoxTypeEnum.Information:
                        return InformationTemplate;
                    // Every value other than Error, Warning and Information, including undefined
                    // numbers cast to the enum, gets SuccessfulTemplate.
                    default:
                        return SuccessfulTemplate;
                }
            }
            else
            {
                return base.SelectTemplate(item, container);
            }

        }
    }
}
