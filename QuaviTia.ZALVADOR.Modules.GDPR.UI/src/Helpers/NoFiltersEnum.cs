namespace GDPR.UI.Helpers
{
    /// <summary>
    /// Enum used for using the All/None option on a KeyValuePairFilterViewmodel
    /// </summary>
    public enum NoFiltersEnum
    {
        /// <summary>
        /// Represents All when set
        /// </summary>
        All = 0
    }
}
