/*
 * Holds one option's display text and its stored string value.
 */
namespace DataServices.UI.ViewModels
{
    public class ListItemViewModel
    {
        public string Description { get; set; }

        public string Value { get; set; }
    }
}
