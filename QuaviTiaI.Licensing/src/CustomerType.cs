namespace QuaviTiaI.Licensing
{
    /// <summary>
    /// describes who this software was purchased by. Depending on this, this alters the features enabled, why the companies are limited,
    /// which registration fee page to display, etc
    /// </summary>
    public enum CustomerType
    {
        /// <summary>
        /// The code returns this value when no entitlement is available.
        /// </summary>
        None = 0, /// no license has been found at all (or we haven't been able to locate the license)
        Accountant = 1, /// customer brought this as an account bureau
        DIY = 2, /// customer brought this for their own use
    }
}
