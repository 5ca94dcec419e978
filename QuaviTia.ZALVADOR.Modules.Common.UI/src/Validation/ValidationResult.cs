namespace Common.UI.Validation
{
    /// <summary>
    /// The outcome of one rule for one property: whether it is met and, where it is not, the
    /// error to show.
    /// </summary>
    public class ValidationResult
    {
        public string PropertyName { get; set; }

        public bool IsSatisfied { get; set; }

        public string Error { get; set; }
    }
}
