namespace SDK.DomainServices
{
    /// <summary>
    /// Numbered message texts for data-annotation attributes; {0} is the field name and {1}, {2}
    /// the attribute's limits, as DataAnnotations formats them.
    /// </summary>
    public static class ValidationString
    {
        public const string m21024FieldMaximumStringLength = "The field {0} must be a string with a maximum length of {1}.";

        public const string m21031Field0OutOfRangeWithExample = "The field {0} must be between {1} and {2}, for example {1}.";
    }
}
