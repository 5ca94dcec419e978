namespace DataServices.UI.Wrappers
{
    /// <summary>The text typed to add a new value to one provider's additional data combo.</summary>
    public class NewItems
    {
        public string Key { get; set; }

        public string Provider { get; set; }

        public string Text { get; set; }
    }
}
