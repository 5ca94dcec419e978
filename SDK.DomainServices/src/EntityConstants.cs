namespace SDK.DomainServices
{
    /// <summary>
    /// Message texts that generated entities give their data-annotation attributes.
    /// </summary>
    public static class EntityConstants
    {
        /// <summary>
        /// For a text field that must hold at least one character.
        /// </summary>
        public const string REQUIRED_ERROR_MESSAGE = "This field cannot be empty.";
    }
}
